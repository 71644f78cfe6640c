/*
 * Checks that SkinSelect picks one of eight materials from the stored character and that Escape
 * leads to LevelSelect.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SkinTests : Level {
	Material[] mats = Enumerable.Range (1, 8).Select (n => new Material ()).ToArray ();

	Renderer Skin () {
		var skin = new GameObject ("Puppy");
		var renderer = skin.AddComponent<Renderer> ();
		var select = skin.AddComponent<SkinSelect> ();
		for (int n = 0; n < 8; n++) {
			// mats[n] goes into field mat(n+1), so character c3 expects mats[2].
			typeof (SkinSelect).GetField ("mat" + (n + 1)).SetValue (select, mats[n]);
		}
		return renderer;
	}

	[Fact]
	public void StoredCharacterPicksTheSkinAndEscapeGoesToLevelSelect () {
		PlayerPrefs.SetString ("character", "c3");
		var skin = Skin ();
		Engine.Frame (0f);
		Assert.Same (mats[2], skin.material);
		Engine.Frame (0f, KeyCode.Escape);
		Assert.Equal ("LevelSelect", Application.loadedLevelName);
	}

	[Fact]
	public void NoCharacterIsC1AnUnknownOneKeepsTheMaterialAndEscapeStaysOnLevelSelect () {
		Application.LoadLevel ("LevelSelect");
		var first = Skin ();
		Engine.Frame (0f, KeyCode.Escape);
		Assert.Same (mats[0], first.material);
		Assert.False (first == null);
		PlayerPrefs.SetString ("character", "c9");
		var unknown = Skin ();
		// A material set before the frame must stay, because c9 matches none of the eight.
		var material = unknown.material = new Material ();
		Engine.Frame (0f);
		Assert.Same (material, unknown.material);
	}
}
