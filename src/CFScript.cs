/*
 * Writes a press of A, B or C into the shared answer, sets that flag on the Player animator, and
 * deactivates itself so later presses are ignored until it is reactivated.
 */
using UnityEngine;

public class CFScript : MonoBehaviour {
	public GameObject Player;
	Animator animator;
	
	void Start () {
		animator = Player.GetComponent<Animator> ();
	}
	
	void Update () {
		animator.SetBool("A", false);
		animator.SetBool("B", false);
		animator.SetBool("C", false);
		// If several keys go down in the same frame, the last one checked wins, C over B over A.
		if (CFInput.GetKeyDown (KeyCode.A)) {
			// Every round, plain, beat or kitchen, reads the press from CompareStringScript.
			CompareStringScript.resultText = "A";
			this.gameObject.SetActive(false);
			animator.SetBool("A", true);
		}
		if (CFInput.GetKeyDown (KeyCode.B)) {
			CompareStringScript.resultText = "B";
			this.gameObject.SetActive(false);
			animator.SetBool("B", true);
		}
		if (CFInput.GetKeyDown (KeyCode.C)) {
			CompareStringScript.resultText = "C";
			this.gameObject.SetActive(false);
			animator.SetBool("C", true);
		}
	}
}
