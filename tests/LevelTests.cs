/*
 * Each test builds a small level from bare objects and drives it with Engine.Frame, whose seconds
 * and held keys are the only input. It then checks what the scripts leave behind: positions,
 * texts, active flags, loaded level names and counts of tagged objects. Zero-second frames recur
 * because a frame runs Start, then Update, then due invokes and destroys, so an effect queued in
 * one frame is often seen only by the next. Triggers and collisions are delivered with
 * SendMessage.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Level {
	[Fact]
	public void PlayerWalksLeftOnAAndRightOnB () {
		var dog = new GameObject ("Dog") { tag = "Player" };
		new GameObject ("Controls").AddComponent<CFMoveScript> ();
		// Start and Update both run in this first frame, so the expected moves are one unit per
		// second of frame: 0.5 s left gives -0.5, then 2 s right gives -0.5 + 2 = 1.5.
		Engine.Frame (0.5f, KeyCode.A);
		Assert.Equal (-0.5f, dog.transform.position.x);
		Engine.Frame (2f, KeyCode.B);
		Assert.Equal (1.5f, dog.transform.position.x);
	}

	[Fact]
	public void MenuShortcutsLoadLevelSelectAndMainMenu () {
		new GameObject ("Menu").AddComponent<CFSelect> ();
		Engine.Frame (0f, KeyCode.N);
		Assert.Equal ("LevelSelect", Application.loadedLevelName);
		// LoadLevel removed the first menu, which DontDestroyOnLoad did not keep, so the second
		// shortcut needs a new one.
		new GameObject ("Menu").AddComponent<CFSelect> ();
		Engine.Frame (0f, KeyCode.B);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void MainMenuOpensTheStoresQuitsAndStarts () {
		new GameObject ("MainMenu").AddComponent<MainMenuScript> ();
		Engine.Frame (0f, KeyCode.L);
		Assert.StartsWith ("https://play.google.com/store/apps/details?id=", Application.openedURL);
		Engine.Frame (0f, KeyCode.M);
		Assert.StartsWith ("https://play.google.com/store/search?q=", Application.openedURL);
		// Quit only raises a flag here, so the menu keeps running; Enter comes last because
		// loading the level removes the menu.
		Engine.Frame (0f, KeyCode.Escape);
		Assert.True (Application.quitRequested);
		Engine.Frame (0f, KeyCode.KeypadEnter);
		Assert.Equal ("SelectCat", Application.loadedLevelName);
	}

	[Fact]
	public void CountdownShowsMinutesAndPaddedSecondsThenEndsOnce () {
		var camera = new GameObject ("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera> ();
		var music = camera.AddComponent<AudioSource> ();
		music.Play ();
		var timer = new GameObject ("Timer");
		var text = timer.AddComponent<GUIText> ();
		var counter = timer.AddComponent<CounterScript> ();
		counter.timeCount = 2;
		counter.gameOver = Hidden ("GameOver");
		counter.interstitial = new GameObject ("Interstitial") { tag = "Ad" };
		// Two minutes are 120 s: after 20.5 s, 99.5 s are left and shown truncated as 1:39; after
		// 92 s more, 7.5 s are left, shown as 0:07.
		Engine.Frame (20.5f);
		Assert.Equal ("Timer\n1:39", text.text);
		Engine.Frame (92f);
		Assert.Equal ("Timer\n0:07", text.text);
		// The 8 s frame passes zero and the extra 1 s frame checks that the end is not repeated:
		// two Ad objects mean the interstitial plus a single clone.
		Engine.Frame (8f);
		Engine.Frame (1f);
		Assert.Equal ("Timer\n00:00", text.text);
		Assert.True (counter.gameOver.activeSelf);
		Assert.False (music.isPlaying);
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("Ad").Length);
	}

	[Fact]
	public void PauseStopsTheCountdown () {
		new GameObject ("Pause").AddComponent<PauseGame> ();
		var timer = new GameObject ("Timer");
		var text = timer.AddComponent<GUIText> ();
		timer.AddComponent<CounterScript> ().timeCount = 1.5f;
		// The zero frame runs both Start methods; 1.5 minutes are 90 s, so reading 1:30 after the
		// 20 s frame means that frame's deltaTime, 20 times Time.timeScale, was zero.
		Engine.Frame (0f);
		Engine.Frame (20f);
		Assert.Equal ("Timer\n1:30", text.text);
	}

	[Fact]
	public void CutShowsTheNextOneAfterItsTime () {
		var cut = new GameObject ("Cut1").AddComponent<CutScript> ();
		cut.cutTime = 2f;
		cut.nextCut = Hidden ("Cut2");
		// The clock goes to 1.5, then 2.5, either side of the 2 s cut time; each zero frame gives
		// one more Update before the check.
		Engine.Frame (1.5f);
		Engine.Frame (0f);
		Assert.False (cut.nextCut.activeSelf);
		Engine.Frame (1f);
		Engine.Frame (0f);
		Assert.True (cut.nextCut.activeSelf);
		Assert.False (cut.gameObject.activeSelf);
	}

	[Fact]
	public void ObjectIsGoneItsSecondsAfterItStarts () {
		var smoke = new GameObject ("Smoke");
		smoke.AddComponent<DestroyGO> ().seconds = 2f;
		Engine.Frame (0f);
		Engine.Frame (1.5f);
		Assert.False (smoke == null);
		// Counting from Start at clock 0, removal is due at 2: not at 1.5, but at the end of the
		// 1.5 + 0.5 frame, after which the object equals null.
		Engine.Frame (0.5f);
		Assert.True (smoke == null);
	}

	[Fact]
	public void OnlyThePuppyThroughTheDoorFinishesTheLevel () {
		var door = new GameObject ("Door");
		var sound = door.AddComponent<AudioSource> ();
		var exit = door.AddComponent<DoorExitScript> ();
		exit.GameFinishGO = Hidden ("GameFinish");
		door.SendMessage ("OnTriggerEnter", new GameObject ("cat").AddComponent<Collider> ());
		Assert.False (sound.isPlaying);
		Assert.False (exit.GameFinishGO.activeSelf);
		door.SendMessage ("OnTriggerEnter", new GameObject ("cu_puppy_husky_lit").AddComponent<Collider> ());
		Assert.True (sound.isPlaying);
		Assert.True (exit.GameFinishGO.activeSelf);
	}

	[Fact]
	public void EatingAllTheFoodFinishesTheLevel () {
		var food = new GameObject ("Food");
		var bone = new GameObject ("Bone") { tag = "Food" };
		var toy = new GameObject ("Toy");
		bone.transform.parent = food.transform;
		toy.transform.parent = food.transform;
		var puppy = new GameObject ("Puppy");
		var eat = puppy.AddComponent<EatFood> ();
		eat.Food = food;
		eat.GameFinishGO = Hidden ("GameFinish");
		puppy.SendMessage ("OnTriggerEnter", bone.AddComponent<Collider> ());
		puppy.SendMessage ("OnTriggerEnter", toy.AddComponent<Collider> ());
		// In the first frame the bone's destroy comes due and Remove unparents it, so only the
		// second frame's Update can see the food with one child fewer.
		Engine.Frame (0f);
		Engine.Frame (0f);
		Assert.True (bone == null);
		Assert.False (toy == null);
		Assert.False (eat.GameFinishGO.activeSelf);
		toy.tag = "Food";
		puppy.SendMessage ("OnTriggerEnter", toy.GetComponent<Collider> ());
		Engine.Frame (0f);
		Engine.Frame (0f);
		Assert.True (eat.GameFinishGO.activeSelf);
	}

	[Fact]
	public void EmptiedSetsGiveWayToTheNextAndTheLastFinishes () {
		var finish = Hidden ("GameFinish");
		var sets = new[] { "Set1", "Set2", "Set3" }.Select (name => new GameObject (name)).ToArray ();
		var items = sets.Select (set => new GameObject ("Item")).ToArray ();
		for (int n = 0; n < 3; n++) {
			items[n].transform.parent = sets[n].transform;
			var script = sets[n].AddComponent<SetScript> ();
			script.Set1 = sets[0];
			script.Set2 = sets[1];
			script.Set3 = sets[2];
			script.GameFinish = finish;
		}
		// Frame skips the scripts of inactive sets, so only the current set runs until the next
		// set is shown.
		sets[1].SetActive (false);
		sets[2].SetActive (false);
		for (int n = 0; n < 3; n++) {
			Engine.Frame (0f);
			Assert.True (sets[n].activeSelf);
			Assert.False (finish.activeSelf);
			// Each round destroys the set's only item, spends one frame removing it, and spends
			// one more for the set's Update to see the set empty and give way.
			GameObject.Destroy (items[n]);
			Engine.Frame (0f);
			Engine.Frame (0f);
			Assert.False (sets[n].activeSelf);
		}
		Assert.True (finish.activeSelf);
	}

	[Fact]
	public void TouchingObjectsScoresUntilAHundred () {
		var puppy = new GameObject ("Puppy");
		var animator = puppy.AddComponent<Animator> ();
		var sound = puppy.AddComponent<AudioSource> ();
		var touch = puppy.AddComponent<TouchScript> ();
		touch.guitext = new GameObject ("Score").AddComponent<GUIText> ();
		touch.GameFinishGO = Hidden ("GameFinish");
		var ball = new Collision (new GameObject ("Ball") { tag = "Object" });
		Engine.Frame (0f);
		puppy.SendMessage ("OnCollisionEnter", new Collision (new GameObject ("Wall")));
		Assert.Null (touch.guitext.text);
		Assert.False (animator.GetBool ("move"));
		puppy.SendMessage ("OnCollisionEnter", ball);
		Assert.Equal ("Score\n10", touch.guitext.text);
		Assert.True (animator.GetBool ("move"));
		Assert.True (sound.isPlaying);
		puppy.SendMessage ("OnCollisionExit", ball);
		Assert.False (animator.GetBool ("move"));
		// Ten more hits would make 110 in all; the expected 100 shows that scoring stops there,
		// and each frame lets Update react to the total.
		for (int n = 2; n <= 11; n++) {
			puppy.SendMessage ("OnCollisionEnter", ball);
			Engine.Frame (0f);
		}
		Assert.Equal ("Score\n100", touch.guitext.text);
		Assert.True (touch.GameFinishGO.activeSelf);
		Assert.False (touch.guitext.gameObject.activeSelf);
		Assert.False (animator.GetBool ("move"));
	}

	[Fact]
	public void FinishedLevelShowsTheRewardedAdOnceAndIsCompleted () {
		// The level is loaded before its objects are made, since LoadLevel removes objects that
		// are not kept; completion is recorded under this loaded name.
		Application.LoadLevel ("Level 7");
		var finish = Hidden ("GameFinish");
		var complete = new GameObject ("LevelComplete").AddComponent<LevelCompleteScript> ();
		complete.GameFinishGo = finish;
		complete.rewardedads = new GameObject ("RewardedAd") { tag = "Ad" };
		Engine.Frame (0f);
		Assert.False (MadLevelManager.MadLevelProfile.IsCompleted ("Level 7"));
		finish.SetActive (true);
		Engine.Frame (0f);
		// Two frames after the finish shows, there are still only two Ad objects: the rewarded ad
		// and one clone.
		Engine.Frame (0f);
		Assert.True (MadLevelManager.MadLevelProfile.IsCompleted ("Level 7"));
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("Ad").Length);
	}

	[Fact]
	public void LevelLoadsOnceItsTimeHasPassed () {
		var loader = new GameObject ("Loader").AddComponent<LoadLevelScript> ();
		loader.mTimer = 2f;
		loader.levelName = "MainMenu";
		Engine.Frame (1.5f);
		Engine.Frame (0f);
		Assert.Equal ("", Application.loadedLevelName);
		Engine.Frame (1f);
		Engine.Frame (0f);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingDotsStepEveryThreeTenthsFromTwoSeconds () {
		var loading = new GameObject ("Loading").AddComponent<Loadingscript> ();
		loading.uitext = new GameObject ("Text").AddComponent<Text> ();
		Engine.Frame (0f);
		Engine.Frame (1.9f);
		Assert.Equal (".", loading.uitext.text);
		Engine.Frame (0.1f);
		// Select is lazy: each 0.3 s frame runs only when ToArray in the assertion reads the next
		// text, so the six steps land at about clock 2.3 to 3.8.
		var steps = Enumerable.Range (0, 6).Select (n => {
			Engine.Frame (0.3f);
			return loading.uitext.text;
		});
		Assert.Equal (new[] { ".. ", "...", "", "", ".", ".. " }, steps.ToArray ());
	}

	[Fact]
	public void SecondaryCameraSwitchesTheMainOneOff () {
		var main = new GameObject ("Main Camera") { tag = "MainCamera" }.AddComponent<Camera> ();
		new GameObject ("Camera2").AddComponent<SecondaryCameraScript> ();
		Engine.Frame (0f);
		Assert.False (main.enabled);
	}

	[Fact]
	public void SlowMotionSetsTheClipsSpeed () {
		var dino = new GameObject ("Dino");
		var animation = dino.AddComponent<Animation> ();
		animation.AddClip (new AnimationClip (), "Run");
		var slow = dino.AddComponent<SlowMotionScript> ();
		slow.mAnimationName = "Run";
		slow.mSpeed = 0.25f;
		// The clip is added before the frame so that the named state exists when the script runs;
		// the indexer gives null for an unknown name.
		Engine.Frame (0f);
		Assert.Equal (0.25f, animation["Run"].speed);
	}
}
