/*
 * Handles a buy button. A pointer press sets a flag, and the next Update checks the stored coins.
 * If the selected car is the F150 and there are at least 1600 coins, it marks BF150 as bought and
 * deducts 1600. Otherwise it sets InsCoins to true.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;
using System.Text;
using System.Xml.Serialization;
using UnityEngine.SceneManagement;

public class Buy : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private bool pressing = false;

    public void OnPointerDown(PointerEventData eventData)
    {
       pressing = true;
    }


    public void OnPointerUp(PointerEventData eventData)
    {

    }


    void Update()
    {
      if (pressing){
        if(PlayerPrefs.GetString("SelectCar").Equals("F150")){
          if(PlayerPrefs.GetFloat("coins") >= 1600){
            PlayerPrefs.SetString("BF150","true");
            PlayerPrefs.SetFloat("coins", PlayerPrefs.GetFloat("coins") - 1600);
          }else{
            PlayerPrefs.SetString("InsCoins","true");
          }
        }
        // Cleared here rather than on pointer release, so each press triggers one purchase
        // attempt, even when the selected car is not F150.
        pressing = false;
      }
    }
}
