/*
 * Scores collisions with Object-tagged bodies: each contact while guitext is visible starts the
 * move animation, plays a sound and adds ten, and the animation stops when contact ends. At 100,
 * ten hits, it shows GameFinishGO and hides guitext, which also blocks further scoring.
 */
using UnityEngine;

public class TouchScript : MonoBehaviour {
	public GUIText guitext;

	Animator  animator;
	bool doMove;
	int mCounter;
	public GameObject GameFinishGO;


	// Use this for initialization
	void Start () {
		animator = gameObject.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		if (mCounter >= 100) {
			animator.SetBool ("move", false);
			GameFinishGO.SetActive(true);
			guitext.gameObject.SetActive(false);
		}

	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag.Equals ("Object")) {
			if(guitext.gameObject.activeSelf){
				animator.SetBool ("move", true);
				audio.Play();
				mCounter += 10;
				guitext.text = "Score\n" + mCounter;
			}
		}
	}
	void OnCollisionExit (Collision col){
		if (col.gameObject.tag.Equals ("Object")) {
			animator.SetBool ("move", false);
		}
	}

}
