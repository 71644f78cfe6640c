using UnityEngine;

public class DestroyGO : MonoBehaviour {

	public float seconds = 5f;
	// Use this for initialization
	void Start () {
		// Destroys this object after seconds; 0 destroys it at the end of the frame.
		Destroy(transform.gameObject, seconds);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
