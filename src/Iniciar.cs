/*
 * Runs a level's timer through PlayerPrefs keys that other scripts also read and write. Start
 * shows the car named by SelectCar and resets the timing and state keys. Once another script sets
 * IniciouScene to true, Update computes elapsed time minus paused time and adds to the paused time
 * while Pause is true. When Fim becomes true, it stores a final time and loads ResultsScenes after
 * half a second. The public tempoAtual is what the dashboard displays.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Iniciar : MonoBehaviour {
  public float tempoAtual;
  public GameObject L200;
  public GameObject F150;

	void Start () {
    if(PlayerPrefs.GetString("SelectCar").Equals("L200")){
        L200.SetActive(true);
	      F150.SetActive(false);
    }

    if(PlayerPrefs.GetString("SelectCar").Equals("F150")){
        L200.SetActive(false);
        F150.SetActive(true);
    }

    Scene scene = SceneManager.GetActiveScene();

    // Next reads SceneAtual to decide which level follows this one.
    PlayerPrefs.SetString("SceneAtual", scene.name);
    PlayerPrefs.SetString("IniciouScene", "false");
    PlayerPrefs.SetString("Iniciar", "true");

    PlayerPrefs.SetString("Fim", "false");
    PlayerPrefs.SetString("Pause", "false");
    PlayerPrefs.SetFloat("TempoPause", 0);
    PlayerPrefs.SetFloat("TempoLargadaScene", 0);
    PlayerPrefs.SetFloat("TempoChegadaScene", 0);

	}

	void Update () {

        if ((PlayerPrefs.GetString("IniciouScene") == "true") && (PlayerPrefs.GetString("Pause") == "false")) {
            tempoAtual = Time.time;
            // Rounding through a two-decimal string keeps times at hundredths, e.g. 12.3456
            // becomes 12.35.
            tempoAtual = float.Parse(tempoAtual.ToString("f2"));
            // Example: Time.time 30.00, start 10.00 and paused 2.50 give a running time of 17.50
            // seconds.
            tempoAtual = (tempoAtual - PlayerPrefs.GetFloat("TempoLargadaScene")) - PlayerPrefs.GetFloat("TempoPause");
            tempoAtual = float.Parse(tempoAtual.ToString("f2"));
            PlayerPrefs.SetFloat("TempoChegadaScene", tempoAtual);
        }

        if ((PlayerPrefs.GetString("IniciouScene") == "true") && (PlayerPrefs.GetString("Pause") == "true")) {
            // Each paused frame's duration is added, so the running time above excludes every
            // pause.
            PlayerPrefs.SetFloat("TempoPause", PlayerPrefs.GetFloat("TempoPause") + Time.deltaTime);
        }

        if (PlayerPrefs.GetString("Fim")=="true") {

            float tempoTemp = PlayerPrefs.GetFloat("TempoChegadaScene")-PlayerPrefs.GetFloat("TempoLargadaScene") - PlayerPrefs.GetFloat("TempoPause");
            tempoTemp=float.Parse((tempoTemp.ToString("f2")));
            PlayerPrefs.SetFloat("TempoAtualScene", tempoTemp);

            StartCoroutine(Wait());
        }


    }

    IEnumerator Wait(){

	    yield return new WaitForSeconds(0.5f);

	    SceneManager.LoadScene("ResultsScenes");

    }
}
