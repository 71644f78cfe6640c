using UnityEngine;

public class CageExitScript : MonoBehaviour {

	public Camera cam1,cam2;
	public GameObject cute,target;
	int score;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Once 100 is reached the score stops being read, so later drops below 100 never undo the
		// exit view.
		if (score >= 100) {
			guiText.text = string.Empty;
			cam2.enabled = true;
			cute.SetActive (false);
			target.SetActive(true);
		} else {
			score = CompareStringScript.score;
			guiText.text = "Score\n" +  score;
		}
	}
}
