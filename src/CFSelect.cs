using UnityEngine;

/// <summary>
/// Menu shortcuts: N goes to level select, B back to the main menu.
/// </summary>
public class CFSelect : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (CFInput.GetKeyDown (KeyCode.N)) {
			Application.LoadLevel("LevelSelect");
		}
		if (CFInput.GetKeyDown (KeyCode.B)) {
			Application.LoadLevel("MainMenu");
		}
	}
}
