/*
 * Main menu input: keypad Enter loads the SelectCat scene, L and M open store pages in the
 * browser, and Escape quits the application.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour {

	void Update () {
		if (CFInput.GetKeyDown (KeyCode.KeypadEnter)) {
			Application.LoadLevel("SelectCat");
		}
		if (CFInput.GetKeyDown (KeyCode.L)) {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.welmetor.littlepuppy");
		}
		if (CFInput.GetKeyDown (KeyCode.M)) {
			Application.OpenURL("https://play.google.com/store/search?q=welmetor");
		}
		
		if (CFInput.GetKeyDown (KeyCode.Escape)) {
			Application.Quit();
		}
	
	}

}
