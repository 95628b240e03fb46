using UnityEngine;

public class Loading : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Called every frame until the switch to Scene_02 takes effect.
        Application.LoadLevel("Scene_02");
    }
}
