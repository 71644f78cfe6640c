/*
 * Mirrors CompareStringScript.score into this text every frame. At 100, for example ten hits with
 * no misses, it loads GameOver from the GetOut scene or activates GameFinishGO, then destroys
 * TextGO.
 */
using UnityEngine;

public class ScoreScript : MonoBehaviour {

	int score;
	public GameObject GameFinishGO,TextGO;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		score = CompareStringScript.score;
		guiText.text = "Score\n" + score;
		if (score >= 100) {
			if (Application.loadedLevelName.Equals ("GetOut")) {
				Application.LoadLevel ("GameOver");
			} else {
				GameFinishGO.gameObject.SetActive (true);
			}
			if(TextGO.gameObject != null){
				Destroy (TextGO.gameObject);
			}
		}
	}
}
