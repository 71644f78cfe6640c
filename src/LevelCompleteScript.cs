/*
 * While GameFinishGo is active, it marks the loaded level completed every frame and spawns
 * rewardedads once, guarded by the static flag that Start resets.
 */
using UnityEngine;
using MadLevelManager;

public class LevelCompleteScript : MonoBehaviour {

	public GameObject GameFinishGo;
	public GameObject rewardedads;
	public static bool levelcompleteads;

	// Use this for initialization
	void Start () {
		levelcompleteads = true;
	}

	void Update () {
		if (GameFinishGo.activeSelf) {
			if(levelcompleteads){
				Debug.Log("yes ");
				levelcompleteads = false;
				Instantiate(rewardedads);
			}
			MadLevelProfile.SetCompleted (Application.loadedLevelName, true);
		}
	}
}
