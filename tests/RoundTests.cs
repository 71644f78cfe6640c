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
		Assert.False (panel.activeSelf);
		Assert.True (player.GetComponent<Animator> ().GetBool (key.ToString ()));
		Engine.Frame (0f);
		Engine.Frame (0f, key);
		Assert.Equal ("Score\n10", text.text);
		for (int n = 2; n <= 10; n++) {
			Engine.Frame (3f);
			Engine.Frame (0f, Prompt ());
		}
		Assert.Equal ("Score\n100", text.text);
		Assert.True (finish.activeSelf);
		Assert.True (round == null);
	}
}
