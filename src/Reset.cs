/*
 * Reloads the scene named by the "SceneAtual" PlayerPrefs string while pressed.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Reset : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private bool pressing;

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
		if (pressing)
        {

			// Runs on every frame until release clears the flag.
			SceneManager.LoadScene (PlayerPrefs.GetString("SceneAtual"));

        }
	}
}
