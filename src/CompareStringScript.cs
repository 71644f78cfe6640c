/*
 * Holds the shared answer slot resultText and the static score, which Start resets to zero. Every
 * three seconds a new random letter is shown and CF is reactivated, with ten points lost if CF
 * stayed active. Each answer written to resultText is compared once, scored plus or minus ten with
 * a sound, then cleared.
 */
using UnityEngine;

public class CompareStringScript : MonoBehaviour {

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
		if (resultText != null) {
			if (mText.Equals (resultText)) {
				score += 10;
				audio1.Play ();
			} else {
				score -= 10;
				audio2.Play ();
			}
			
			resultText = null;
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
		guiText.text = "Press\n" + mText;
	}

}
