/*
 * Reloads the scene named under "SceneAtual" on every frame while a pointer is held on this
 * object; releasing it clears the flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using UnityEngine.EventSystems;
public class btnReset : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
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
        if (pressing == true)
        {
            SceneManager.LoadScene(PlayerPrefs.GetString("SceneAtual"));
        }
    }
}
