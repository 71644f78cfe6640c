/*
 * When the object named cu_puppy_husky_lit enters the trigger, it plays this object's sound and
 * shows GameFinishGO.
 */
using UnityEngine;

public class DoorExitScript : MonoBehaviour {

	public GameObject GameFinishGO;

	void OnTriggerEnter(Collider col) {
		if(col.gameObject.name.Equals("cu_puppy_husky_lit")){
		
			audio.Play();
			GameFinishGO.gameObject.SetActive(true);
		}

	}
}
