/*
 * Applies the skin chosen earlier: it reads the character key from PlayerPrefs, defaulting to c1,
 * and sets this renderer's material to the matching one of mat1 to mat8. Any other value keeps the
 * current material. Each frame, Escape returns to LevelSelect unless that scene is already loaded.
 */
using UnityEngine;

public class SkinSelect : MonoBehaviour {

		public Material mat1;
		public Material mat2;
		public Material mat3;
		public Material mat4;
		public Material mat5;
		public Material mat6;
		public Material mat7;
		public Material mat8;

		// Use this for initialization
		void Start () {

			// A stored c3 selects mat3; with nothing stored, c1 selects mat1.
			string character = PlayerPrefs.GetString ("character", "c1");
			if (character.Equals ("c1")) {
				renderer.material = mat1;
			} else if (character.Equals ("c2")) {
				renderer.material = mat2;
			} else if (character.Equals ("c3")) {
				renderer.material = mat3;
			} else if (character.Equals ("c4")) {
				renderer.material = mat4;
			} else if (character.Equals ("c5")) {
				renderer.material = mat5;
			} else if (character.Equals ("c6")) {
				renderer.material = mat6;
			} else if (character.Equals ("c7")) {
				renderer.material = mat7;
			} else if (character.Equals ("c8")) {
				renderer.material = mat8;
			}
				
		}
		
		// Update is called once per frame
		void Update () {
			if(Input.GetKeyDown(KeyCode.Escape) && !Application.loadedLevelName.Equals("LevelSelect")){
				Application.LoadLevel("LevelSelect");
			}
		}
}
