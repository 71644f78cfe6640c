// Stand-in for Control Freak's CFInput: its on-screen buttons press keys, so a button held is a
// key held in the engine's Input.
using UnityEngine;

public static class CFInput {
	public static bool GetKey (KeyCode key) { return Input.GetKey (key); }
	public static bool GetKeyDown (KeyCode key) { return Input.GetKeyDown (key); }
}
