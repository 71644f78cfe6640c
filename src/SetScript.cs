using UnityEngine;

/// <summary>
/// Steps through three sets: when this set has no children left the next one is shown.
/// </summary>
public class SetScript : MonoBehaviour {

	public GameObject Set1,Set2,Set3,GameFinish;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(this.transform.childCount == 0){
			if(this.gameObject.name.Equals("Set1")){
				Set1.SetActive(false);
				Set2.SetActive(true);
			}else if(this.gameObject.name.Equals("Set2")){
				Set2.SetActive(false);
				Set3.SetActive(true);
			}else{
				Set3.SetActive(false);
				GameFinish.SetActive (true);
			}

		}

	}
}
