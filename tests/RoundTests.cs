/*
 * These tests play the letter rounds on the level that RoundLevel builds. Each round is answered
 * with the prompted key, the next key from Wrong, or no key, and the scores are read from GUIText
 * or from the scripts' static fields. A press is a key held for one frame, and a 3 s frame between
 * presses lets the round move on to a new prompt. Static scores are set directly where a test
 * needs a starting total.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : Level {
	[Fact]
	public void LetterRoundScoresEachPressOnceUntilTheLevelIsFinished () {
		RoundLevel ();
		round.AddComponent<CompareStringScript> ().CF = panel;
		var finish = Hidden ("GameFinish");
		var score = new GameObject ("Score");
		var text = score.AddComponent<GUIText> ();
		var scoreScript = score.AddComponent<ScoreScript> ();
		scoreScript.GameFinishGO = finish;
		scoreScript.TextGO = round;
		Engine.Frame (0f);
		Assert.Matches ("^Press\n[ABC]$", round.GetComponent<GUIText> ().text);
		var key = Prompt ();
		Engine.Frame (0f, key);
		Assert.Equal ("Score\n10", text.text);
		Assert.True (Sound (0).isPlaying);
		// A hit plays the first sound, hides the panel and sets the Animator bool named after the
		// key, such as A.
		Assert.False (panel.activeSelf);
		Assert.True (player.GetComponent<Animator> ().GetBool (key.ToString ()));
		Engine.Frame (0f);
		// Releasing for one frame and pressing the same key again gives a fresh key-down, yet the
		// score stays at 10.
		Engine.Frame (0f, key);
		Assert.Equal ("Score\n10", text.text);
		// Nine more hits after the first 10 make 100, which finishes the level and destroys the
		// round, so the round equals null.
		for (int n = 2; n <= 10; n++) {
			Engine.Frame (3f);
			Engine.Frame (0f, Prompt ());
		}
		Assert.Equal ("Score\n100", text.text);
		Assert.True (finish.activeSelf);
		Assert.True (round == null);
	}

	[Fact]
	public void LetterRoundTakesTenForAWrongOrUnansweredRoundButNeverGoesBelowZero () {
		RoundLevel ();
		round.AddComponent<CompareStringScript> ().CF = panel;
		Engine.Frame (0f);
		Engine.Frame (0f, Wrong ());
		// A wrong first press would give 0 - 10, but the score stays at 0 and the second sound,
		// the miss, plays.
		Assert.Equal (0, CompareStringScript.score);
		Assert.True (Sound (1).isPlaying);
		Assert.False (Sound (0).isPlaying);
		Engine.Frame (3f);
		Engine.Frame (0f);
		Assert.DoesNotContain (true, new[] { "A", "B", "C" }.Select (player.GetComponent<Animator> ().GetBool));
		Engine.Frame (0f, Prompt ());
		Engine.Frame (3f);
		Engine.Frame (0f, Prompt ());
		Assert.Equal (20, CompareStringScript.score);
		Engine.Frame (3f);
		// Two 3 s frames with no press take the score from 20 to 10.
		Engine.Frame (3f);
		Assert.Equal (10, CompareStringScript.score);
	}

	[Fact]
	public void AHundredInGetOutLoadsGameOver () {
		// The level is loaded first because LoadLevel removes every object that is not kept; in
		// this level a score of 100 loads GameOver instead of showing the finish.
		Application.LoadLevel ("GetOut");
		var finish = Hidden ("GameFinish");
		var score = new GameObject ("Score");
		score.AddComponent<GUIText> ();
		var scoreScript = score.AddComponent<ScoreScript> ();
		scoreScript.GameFinishGO = finish;
		scoreScript.TextGO = new GameObject ("Text");
		CompareStringScript.score = 100;
		Engine.Frame (0f);
		Assert.Equal ("GameOver", Application.loadedLevelName);
		Assert.False (finish.activeSelf);
	}

	[Fact]
	public void BeatRoundScoresThePanelsPresses () {
		RoundLevel ();
		round.AddComponent<CompareStringBeatScript> ().CF = panel;
		Engine.Frame (0f);
		Assert.Matches ("^Press : [ABC]$", round.GetComponent<GUIText> ().text);
		Engine.Frame (0f, Prompt ());
		Assert.Equal (10, CompareStringBeatScript.score);
		Assert.True (Sound (0).isPlaying);
		// The beat round keeps its own static score and leaves the letter round's result text
		// null.
		Assert.Null (CompareStringScript.resultText);
		Engine.Frame (3f);
		Engine.Frame (0f, Wrong ());
		Assert.Equal (0, CompareStringBeatScript.score);
		Assert.True (Sound (1).isPlaying);
	}

	[Fact]
	public void KitchenRoundSpawnsTheLettersObjectForEachHitUntilTheLevelIsFinished () {
		RoundLevel ();
		var kitchen = round.AddComponent<CompareStringKitchen> ();
		kitchen.CF = panel;
		kitchen.target = new GameObject ("Target");
		kitchen.target.transform.position = new Vector3 (1, 2, 3);
		var dishes = new[] { "obj1", "obj2", "obj3" }.Select (name => new GameObject (name) { tag = "Dish" }).ToArray ();
		kitchen.obj1 = dishes[0];
		kitchen.obj2 = dishes[1];
		kitchen.obj3 = dishes[2];
		var finish = Hidden ("GameFinish");
		var score = new GameObject ("Score");
		var text = score.AddComponent<GUIText> ();
		var scoreKitchen = score.AddComponent<ScoreKitchen> ();
		scoreKitchen.GameFinishGO = finish;
		scoreKitchen.TextGO = round;
		Engine.Frame (0f);
		Assert.Matches ("^Press\n[ABC]$", round.GetComponent<GUIText> ().text);
		Engine.Frame (0f, Wrong ());
		Assert.True (Sound (1).isPlaying);
		Assert.Equal ("Score\n0", text.text);
		Assert.Equal (3, GameObject.FindGameObjectsWithTag ("Dish").Length);
		for (int n = 1; n <= 10; n++) {
			Engine.Frame (3f);
			var key = Prompt ();
			Engine.Frame (0f, key);
			// Objects are found in the order they were made, so the last one is the newest clone,
			// named by Instantiate with (Clone) and placed at the target's y of 2.
			var spawned = GameObject.FindGameObjectsWithTag ("Dish");
			Assert.Equal (3 + n, spawned.Length);
			Assert.Equal ("obj" + (key - KeyCode.A + 1) + "(Clone)", spawned.Last ().name);
			Assert.Equal (2f, spawned.Last ().transform.position.y);
		}
		Assert.Equal ("Score\n100", text.text);
		Assert.True (finish.activeSelf);
	}

	[Fact]
	public void CageOpensAtAHundredAndStaysOpen () {
		var cage = new GameObject ("Cage");
		var text = cage.AddComponent<GUIText> ();
		var exit = cage.AddComponent<CageExitScript> ();
		exit.cam2 = new GameObject ("Camera2").AddComponent<Camera> ();
		exit.cam2.enabled = false;
		exit.cute = new GameObject ("Cute");
		exit.target = Hidden ("Target");
		CompareStringScript.score = 90;
		Engine.Frame (0f);
		Assert.Equal ("Score\n90", text.text);
		Assert.False (exit.target.activeSelf);
		CompareStringScript.score = 100;
		Engine.Frame (0f);
		// Dropping the score after it reaches 100 leaves the cage open.
		CompareStringScript.score = 0;
		Engine.Frame (0f);
		Assert.Equal ("", text.text);
		Assert.True (exit.cam2.enabled);
		Assert.False (exit.cute.activeSelf);
		Assert.True (exit.target.activeSelf);
	}
}
