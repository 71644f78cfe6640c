/*
 * Finds the object tagged Player at start, then each frame slides it left while A is held and
 * right while B is held, one unit per second along its own axes.
 */
using UnityEngine;

public class CFMoveScript : MonoBehaviour {

	GameObject Player;
	Animator animator;

	// Use this for initialization
	void Start () {
		Player = GameObject.FindGameObjectWithTag ("Player");

		animator = Player.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (CFInput.GetKey (KeyCode.A)) {
			Player.transform.Translate (Vector3.left * Time.deltaTime);
		}
		if (CFInput.GetKey (KeyCode.B)) {
			Player.transform.Translate (Vector3.right * Time.deltaTime);
		}
		if (CFInput.GetKeyDown (KeyCode.C)) {
		}


	}

}
