/*
 * Returns to the Main scene while the pointer is held on this object: OnPointerDown sets a flag,
 * OnPointerUp clears it, and Update loads Main on each frame the flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;
using System.Xml.Serialization;
using UnityEngine.SceneManagement;

public class Home : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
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
        SceneManager.LoadScene("Main");
      }
    }
}
