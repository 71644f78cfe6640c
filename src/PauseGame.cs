/*
 * Pauses the game on start by setting Time.timeScale to zero.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour {

		void Start () {
			Time.timeScale = 0;

		}

		void Update () {

		}
}
