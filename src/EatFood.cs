using UnityEngine;

/// <summary>
/// Finishes the level once every child of Food has been eaten.
/// </summary>
public class EatFood : MonoBehaviour {

	public GameObject Food;
	public GameObject GameFinishGO;
	public GameObject Timer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame, so GameFinishGO is reactivated repeatedly once empty.
		if (Food.transform.childCount == 0) {
			GameFinishGO.SetActive(true);
		}

	}

	void OnTriggerEnter(Collider col) {
		if(col.gameObject.tag.Equals("Food")){
			Destroy(col.gameObject);
		}
	}

}
