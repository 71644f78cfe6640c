// The host's part of the letter round: builds its level as the scripts join it, then plays it from
// standard input, one second of play a line, pressing the letters on the line.
using System;
using UnityEngine;

class Program {
	static void Main () {
		var player = new GameObject ("Player");
		player.AddComponent<Animator> ();
		var panel = new GameObject ("CF");
		panel.AddComponent<CFScript> ().Player = player;
		var round = new GameObject ("Round");
		round.AddComponent<GUIText> ();
		round.AddComponent<AudioSource> ();
		round.AddComponent<AudioSource> ();
		round.AddComponent<CompareStringScript> ().CF = panel;
		var finish = new GameObject ("GameFinish");
		finish.SetActive (false);
		var score = new GameObject ("Score");
		score.AddComponent<GUIText> ();
		var scoreScript = score.AddComponent<ScoreScript> ();
		scoreScript.GameFinishGO = finish;
		scoreScript.TextGO = round;

		Engine.Frame (0f);
		Show (round, score);
		string line;
		while (!finish.activeSelf && (line = Console.ReadLine ()) != null) {
			// Eight frames of 1/8 s: the first four letters are held one frame each, a frame apart.
			for (int frame = 0; frame < 8; frame++) {
				int letter = frame % 2 == 0 && frame / 2 < line.Length ? "ABC".IndexOf (char.ToUpper (line[frame / 2])) : -1;
				if (letter >= 0) {
					Engine.Frame (0.125f, KeyCode.A + letter);
				} else {
					Engine.Frame (0.125f);
				}
			}
			Show (round, score);
		}
		if (finish.activeSelf) {
			Console.WriteLine ("Level finished");
		}
	}

	static void Show (GameObject round, GameObject score) {
		string prompt = round == null ? "" : round.GetComponent<GUIText> ().text.Replace ('\n', ' ') + " | ";
		Console.WriteLine (prompt + score.GetComponent<GUIText> ().text.Replace ('\n', ' '));
	}
}
