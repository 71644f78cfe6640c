/*
 * Sets the playback speed of the named legacy animation clip at start.
 */
using UnityEngine;

public class SlowMotionScript : MonoBehaviour {
	public string mAnimationName;
	
	public float mSpeed;
	
	// Use this for initialization
	void Start () {
		transform.animation[mAnimationName].speed = mSpeed;
	}
}
