/*
 * Every three seconds it picks A, B or C at random, shows it and reactivates CF, losing ten points
 * if CF was still active. A pending answer scores ten up with the first AudioSource or ten down
 * with the second, and the score is clamped at zero.
 */
using UnityEngine;

public class CompareStringBeatScript : MonoBehaviour {

	public GameObject CF;
	int random;
	static string mText;
	public static string resultText;
	public static int score;
	float mTimer;
	AudioSource[] audios;
	AudioSource audio1;
	AudioSource audio2;

	// Use this for initialization
	void Start () {
		score = 0;
		GenerateText ();
		audios = GetComponents<AudioSource> ();
		audio1 = audios [0];
		audio2 = audios [1];
	}
	void Update () {
		mTimer += Time.deltaTime * 1f;
		if (mTimer >= 3f) {
			mTimer = 0f;
			GenerateText ();
			if (CF.gameObject.activeSelf) {
				score -= 10;
			}
			CF.gameObject.SetActive (true);
		} 
		// Reads and clears CompareStringScript's answer, not this class's own resultText field.
		if (CompareStringScript.resultText != null) {
			if (mText.Equals (CompareStringScript.resultText)) {
				score += 10;
				audio1.Play ();

			} else {
				score -= 10;
				audio2.Play ();
			}

			CompareStringScript.resultText = null;
		}
		if (score < 0) {
			score = 0;
		}
	}
	
	void GenerateText(){
		random = Random.Range (0, 3);
		if(random == 0){
			mText = "A";
		}
		if(random == 1){
			mText = "B";
		}
		if(random == 2){
			mText = "C";
		}
		guiText.text = "Press : " + mText;
	}

}
