/*
 * Pauses the game when this UI element is pressed: the press only sets a flag, and the next Update
 * does the work. That work runs only if the shared "Pause" PlayerPrefs string is "false". It then
 * sets the string to "true" and shows the pause panel with the scene name stored under
 * "SceneAtual". It also hides the pause button and five driving controls, and disables vehicle
 * audio.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using EVP;

public class Pause : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{

    private bool pressing;
	public GameObject painelPause;
	public GameObject txtScene;
	public GameObject btnPause;
	public GameObject esq;
    public GameObject dir;
    public GameObject fre;
    public GameObject han;
    public GameObject ace;
    public VehicleAudio va;
	public string valor = "false";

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
         
            if (PlayerPrefs.GetString("Pause") == "false")
            {
            
            		PlayerPrefs.SetString("Pause", "true");
					painelPause.SetActive(true);
					txtScene.GetComponent<Text>().text = PlayerPrefs.GetString("SceneAtual");
					btnPause.SetActive(false);
					esq.SetActive(false);
				    dir.SetActive(false);
				    fre.SetActive(false);
				    han.SetActive(false);
				    ace.SetActive(false);
					va.enabled = false;     

            }

            // The flag is cleared whether or not pausing happened, so one press acts once.
            pressing = false;
        }
        // Mirrors the stored "Pause" string every frame.
        valor = PlayerPrefs.GetString("Pause");
	}
}
