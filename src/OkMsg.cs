/*
 * Closes message pop-ups. A press sets a flag, and the next Update sets both BlockCar and InsCoins
 * to false and clears the flag, so one press hides both messages once.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;
using System.Xml.Serialization;
using UnityEngine.SceneManagement;

public class OkMsg : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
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
        PlayerPrefs.SetString("BlockCar","false");
        PlayerPrefs.SetString("InsCoins","false");
        pressing = false;
      }
    }
}
