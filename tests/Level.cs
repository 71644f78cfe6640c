using UnityEngine;
using Xunit;

// The stand-in engine's state is static: one test at a time, each in a fresh game.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Level {
	protected GameObject player, panel, round;

	protected Level () {
		Engine.Reset ();
	}

	// A round's level as its scripts join it: the panel with its Player, and the round object with
	// its prompt and its hit and miss sounds; the test adds the round's script.
	protected void RoundLevel () {
		player = new GameObject ("Player");
		player.AddComponent<Animator> ();
		panel = new GameObject ("CF");
		panel.AddComponent<CFScript> ().Player = player;
		round = new GameObject ("Round");
		round.AddComponent<GUIText> ();
		round.AddComponent<AudioSource> ();
		round.AddComponent<AudioSource> ();
	}

	protected KeyCode Prompt () {
		string text = round.GetComponent<GUIText> ().text;
		return KeyCode.A + "ABC".IndexOf (text[text.Length - 1]);
	}

	protected KeyCode Wrong () {
		return KeyCode.A + (Prompt () - KeyCode.A + 1) % 3;
	}

	protected AudioSource Sound (int n) {
		return round.GetComponents<AudioSource> ()[n];
	}

	protected static GameObject Hidden (string name) {
		var o = new GameObject (name);
		o.SetActive (false);
		return o;
	}
}
