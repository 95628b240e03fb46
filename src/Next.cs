/*
 * Advances to the next level while the pointer is held. Update reads SceneAtual, which Iniciar
 * sets to the active scene's name, and loads the following scene, so Scene_01 through Scene_04
 * step to Scene_02 through Scene_05. Releasing the pointer clears the flag.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;
using System.Text;
using System.Xml.Serialization;
using UnityEngine.SceneManagement;

public class Next : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private bool pressing = false;

    public void OnPointerDown(PointerEventData eventData)
    {
       pressing = true;
    }


    public void OnPointerUp(PointerEventData eventData)
    {
        pressing = false;
    }


    void Update()
    {
      if (pressing){

          if(PlayerPrefs.GetString("SceneAtual").Equals("Scene_01")){
            SceneManager.LoadScene("Scene_02");
          }else{
            if(PlayerPrefs.GetString("SceneAtual").Equals("Scene_02")){
              SceneManager.LoadScene("Scene_03");
            }else{
              if(PlayerPrefs.GetString("SceneAtual").Equals("Scene_03")){
                SceneManager.LoadScene("Scene_04");
              }else{
                if(PlayerPrefs.GetString("SceneAtual").Equals("Scene_04")){
                  SceneManager.LoadScene("Scene_05");
                }else{
                  // Scene_05 has no following scene, so nothing loads; any other name also falls
                  // through.
                  if(PlayerPrefs.GetString("SceneAtual").Equals("Scene_05")){

                  }
                }
              }
            }
          }

      }
    }
}
