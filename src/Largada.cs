using UnityEngine;

/// <summary>
/// Start line: the car's first pass starts the run's timer, which Iniciar reads.
/// </summary>
public class Largada : MonoBehaviour
{
    private bool largou = false;

    void OnTriggerEnter(Collider other)
    {
        if (!largou)
        {
            largou = true;
            PlayerPrefs.SetFloat("TempoLargadaScene", Time.time);
            PlayerPrefs.SetString("IniciouScene", "true");
        }
    }
}
