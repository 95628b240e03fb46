/*
 * Dismisses the insufficient-coins message. A press sets a flag, and the next Update sets InsCoins
 * to false and clears the flag, so each press acts once.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;
using System.Xml.Serialization;
using UnityEngine.SceneManagement;

public class InsCoins : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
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
        PlayerPrefs.SetString("InsCoins","false");
        pressing = false;
      }
    }
}
