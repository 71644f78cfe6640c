using UnityEngine;

/// <summary>
/// Shows this cut for cutTime seconds, then activates nextCut and hides itself.
/// </summary>
public class CutScript : MonoBehaviour {
	public GameObject nextCut;
	public float cutTime = 5f;
	float timer = 0f;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (timer < cutTime) {
			timer +=1f*Time.deltaTime;
		}else{
			nextCut.gameObject.SetActive(true);
			transform.gameObject.SetActive(false);
		}
	}
}
