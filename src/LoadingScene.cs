/*
 * Loads the scene named by the LoadScene key asynchronously. Each frame until the load finishes,
 * it shows a loading label and scales a progress bar's width by the load progress.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class LoadingScene : MonoBehaviour {
    public GameObject text;

    public GameObject progressBar;

    private int loadProgress;
    // Use this for initialization
    void Start () {
        StartCoroutine(DisplayLoadingScreen( PlayerPrefs.GetString("LoadScene")));
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator DisplayLoadingScreen(string level)
    {
        progressBar.transform.localScale = new Vector3(loadProgress, 0.05f, 2);
        text.GetComponent<Text>().text = "Loading ...";
        AsyncOperation async = Application.LoadLevelAsync(level);

        while (!async.isDone)
        {
            loadProgress = (int)(async.progress / 100);

            text.GetComponent<Text>().text = "Loading ...";

            // AsyncOperation.progress is a fraction from 0 to 1, so the bar's x scale grows with
            // it while y and z stay fixed.
            progressBar.transform.localScale = new Vector3(async.progress, 0.05f, 2);
            yield return null;
        }
    }
}
