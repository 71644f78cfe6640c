/*
 * Turns off the camera found through Camera.main when this object starts.
 */
using UnityEngine;

public class SecondaryCameraScript : MonoBehaviour {

	void Start () {
		Camera.main.enabled = false;
	}
	
	void Update () {

		
		
	}
}
