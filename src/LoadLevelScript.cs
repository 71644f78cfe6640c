/*
 * Loads levelName once the countdown mTimer reaches zero or on a primary mouse click.
 */
using UnityEngine;

public class LoadLevelScript : MonoBehaviour {

	public float mTimer;
	public string levelName;

	void Update () {
		if (mTimer > 0) {
			mTimer -= Time.deltaTime;
		}
		if(mTimer <= 0 || Input.GetMouseButtonDown(0)){
			Application.LoadLevel (levelName);
		}
	}
}
