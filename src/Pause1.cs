/*
 * Reverses the pause when pressed: the next Update checks that the shared "Pause" string is "true"
 * and, if so, sets it to "false". It then hides the panel, shows the pause button and five driving
 * controls again, and re-enables vehicle audio.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using EVP;

public class Pause1 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private bool pressing;
	public GameObject painelPause;
	public GameObject btnPause;
	public GameObject esq;
    public GameObject dir;
    public GameObject fre;
    public GameObject han;
    public GameObject ace;
    public VehicleAudio va; 

	public void OnPointerDown(PointerEventData eventData)
	{
		pressing = true;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		
	}

	void Update()
	{
		    if (pressing)
        {
         
            if (PlayerPrefs.GetString("Pause") == "true")
            {
            
            		PlayerPrefs.SetString("Pause","false");
					painelPause.SetActive(false);
					btnPause.SetActive(true);
					esq.SetActive(true);
				    dir.SetActive(true);
				    fre.SetActive(true);
				    han.SetActive(true);
				    ace.SetActive(true);
					va.enabled = true;

            }
			
            // Cleared after every check, so a press while not paused is dropped.
            pressing = false;
           
        }
   
	}
}
