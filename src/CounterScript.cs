/*
 * Counts down from timeCount minutes and shows the time as minutes and seconds. When it runs out,
 * it shows gameOver, spawns interstitial and stops the main camera's audio, each only once.
 */
using UnityEngine;

public class CounterScript : MonoBehaviour {
	
	public float timeCount;
	float mMin;
	float mSec;
	string minStr;
	string secStr;
	public GameObject gameOver;
	bool endGame;
	public GameObject interstitial;
	bool active = true;


	// Use this for initialization
	void Start () {
		// Converts minutes to seconds: 2 becomes 120.
		timeCount = timeCount * 60;
	}
	
	// Update is called once per frame
	void Update () {
		if (active) {
			timeCount -= Time.deltaTime;
			mMin = (timeCount / 60);
			mSec = timeCount % 60;
			minStr = "" + (int) mMin;
			secStr = "" + mSec;
			// Seconds below 10 get a padded zero: 7.3 shows as ":07".
			if(mSec < 10){
				guiText.text = "Timer\n" + minStr + ":0" + secStr.Substring (0, 1);
			}else{
				guiText.text = "Timer\n" + minStr + ":" + secStr.Substring (0, 2);
			}
		}

		// Both tests hold exactly when timeCount is at most zero, because mMin is the untruncated
		// quotient.
		if (mMin <= 0 && mSec <= 0 && active) {
			active = false;
			endGame = true;
		}

		if (endGame) {
			Instantiate(interstitial);
			endGame = false;
			gameOver.transform.gameObject.SetActive(true);

			guiText.text = "Timer\n" + "00:00";
			Camera.main.audio.Stop();
		}
	}
}
