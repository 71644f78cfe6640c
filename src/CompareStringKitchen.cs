/*
 * Runs the kitchen prompt rounds: every three seconds it shows a random A, B or C and reactivates
 * CF, and a CF still active at that point costs ten points. A correct answer, read from
 * CompareStringScript, spawns obj1, obj2 or obj3 at target's position and local rotation and adds
 * ten; a wrong one subtracts ten.
 */
using UnityEngine;

public class CompareStringKitchen : MonoBehaviour {

	public GameObject CF;
	int random;
	static string mText;
	public static string resultText;
	public static int score;
	float mTimer;
	public GameObject obj1,obj2,obj3,target;
	AudioSource[] audios;
	AudioSource audio1;
	AudioSource audio2;

	// Use this for initialization
	void Start () {
		score = 0;
		GenerateText ();
		// Needs at least two AudioSources on this object: index 0 plays on a hit, index 1 on a
		// miss.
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
		if (CompareStringScript.resultText != null) {
			if (mText.Equals (CompareStringScript.resultText)) {
				if (mText.Equals ("A")) {
					Instantiate(obj1, target.transform.position, target.transform.localRotation);
				}else if (mText.Equals("B")){
					Instantiate(obj2, target.transform.position, target.transform.localRotation);
				}else if (mText.Equals("C")){
					Instantiate(obj3, target.transform.position, target.transform.localRotation);
				}
				score += 10;
				audio1.Play ();
			} else {
				score -= 10;
				audio2.Play ();
			}
			
			CompareStringScript.resultText = null;
		}
		// Clamping comes last, so a score of 0 minus 10 shows as 0.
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
