using UnityEngine;

/// <summary>
/// Finish line: once the run has started, stops the timer at the arrival time and sets Fim, so
/// Iniciar takes the run's time and opens the results.
/// </summary>
public class Chegada : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (PlayerPrefs.GetString("IniciouScene") == "true")
        {
            PlayerPrefs.SetString("IniciouScene", "false");
            PlayerPrefs.SetFloat("TempoChegadaScene", Time.time);
            PlayerPrefs.SetString("Fim", "true");
        }
    }
}
