/*
 * Covers the luggage round. A play button starts the game, the scanner picks a new item each
 * round, bags dragged onto the scanner are counted or raise the bomb dialog, and GameTime counts
 * down. The shared statics boxDrag.doIt, scanner.isbombOn and AppController.luggageCount link
 * these parts. Each test sets them before building, and Timer sets GameTime.min and doIt for the
 * clock.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LuggageTests {
	[Fact]
	public void J13_ARoundStartsAndTheScannerShowsADifferentItemEachTime ()
	{
		Scene.New ();
		GameObject screen = Scene.Make ("Start screen"), gameStart = Scene.Make ("Game");
		GameObject button = Scene.Box ("Play", 0, 0, screen);
		button.With<playgame> ().gameStart = gameStart;
		gameStart.SetActive (false);
		boxDrag.doIt = false;
		scanner scan = Scene.Make ("Scanner").With<scanner> ();
		scan.items = Enumerable.Range (0, 4).Select (i => Scene.Make ("Item " + i)).ToArray ();
		scan.conveyeritmes = Enumerable.Range (0, 4).Select (i => Scene.Make ("Bag " + i)).ToArray ();
		SpriteRenderer[] bags = scan.conveyeritmes.Select (bag => bag.With<SpriteRenderer> ()).ToArray ();
		// Play hides the start screen, shows the game and sets boxDrag.doIt.
		Scene.Tap (button);
		Assert.False (screen.activeSelf);
		Assert.True (gameStart.activeSelf && boxDrag.doIt);

		// last starts at -1, so the first round always passes the no-repeat check.
		int last = -1;
		for (int round = 0; round < 20; round++) {
			// Over 20 rounds, exactly one item is active, isbombOn is true only at that index, and
			// the index never repeats the previous round's.
			scan.gameObject.SendMessage ("Random_gen");
			int shown = System.Array.FindIndex (scan.items, item => item.activeSelf);
			Assert.Equal (1, scan.items.Count (item => item.activeSelf));
			Assert.Equal (scanner.isbombOn, Enumerable.Range (0, 4).Select (i => i == shown));
			Assert.NotEqual (last, shown);
			last = shown;
		}
		// One bag sprite is turned off so Reset_all can be seen to enable every bag again.
		bags [2].enabled = false;
		scan.gameObject.SendMessage ("Reset_all");
		Assert.True (bags.All (bag => bag.enabled));
	}

	/// <summary>
	/// The bag starts at (-3, 0) with bagNo 1. The belt animator's object is the one the bomb case
	/// is expected to stop.
	/// </summary>
	static boxDrag Bag (GameObject scannerBox, GameObject dialog, Animator belt)
	{
		GameObject bag = Scene.Box ("Bag", -3, 0);
		bag.With<SpriteRenderer> ();
		bag.With<AudioSource> ();
		boxDrag drag = bag.With<boxDrag> ();
		drag.scanners = scannerBox;
		drag.animationStoped = belt.gameObject;
		drag.isDialogue = dialog;
		drag.bagNo = 1;
		return drag;
	}

	[Fact]
	public void J14_ABagDroppedOnTheScannerCountsAndGoesBack ()
	{
		Scene.New ();
		scanner.isbombOn = new bool[4];
		AppController.luggageCount = 0;
		boxDrag bag = Bag (Scene.Box ("Scanner", 3, 0), Scene.Make ("Bomb"), Scene.Make ("Belt").With<Animator> ());
		// With no bomb set, a drop on the scanner at x 3 counts one bag, hides its sprite and
		// returns it to x -3.
		Scene.Drag (bag.gameObject, new Vector3 (3, 0, 0));
		Assert.Equal (1, AppController.luggageCount);
		Assert.False (bag.GetComponent<SpriteRenderer> ().enabled);
		Assert.Equal (-3, bag.transform.position.x);
	}

	[Fact]
	public void BagsMissBombAndWaitForDialogues ()
	{
		Scene.New ();
		scanner.isbombOn = new bool[4];
		AppController.luggageCount = 0;
		GameObject dialog = Scene.Hidden ("Bomb");
		Animator belt = Scene.Make ("Belt").With<Animator> ();
		boxDrag bag = Bag (Scene.Box ("Scanner", 3, 0), dialog, belt);
		// The bag follows a move to y 2. Released away from the scanner, it does not count and
		// goes back to y 0.
		Host.Step (Scene.At (bag.transform.position, TouchPhase.Began));
		Host.Step (Scene.At (new Vector3 (0, 2, 0), TouchPhase.Moved));
		Assert.Equal (2, bag.transform.position.y, 3);
		Host.Step (Scene.At (new Vector3 (0, 2, 0), TouchPhase.Ended));
		Assert.Equal (0, AppController.luggageCount);
		Assert.Equal (0, bag.transform.position.y);

		// While isDialogue is set, even a drop on the scanner does not count.
		AppController.isDialogue = true;
		Scene.Drag (bag.gameObject, new Vector3 (3, 0, 0));
		Assert.Equal (0, AppController.luggageCount);

		AppController.isDialogue = false;
		boxDrag.doIt = true;
		// isbombOn[1] matches bagNo 1. The drop shows the bomb dialog, disables the belt animator,
		// clears doIt and does not count.
		scanner.isbombOn [1] = true;
		Scene.Drag (bag.gameObject, new Vector3 (3, 0, 0));
		Assert.True (dialog.activeSelf);
		Assert.False (belt.enabled || boxDrag.doIt);
		Assert.Equal (0, AppController.luggageCount);
	}

	/// <summary>
	/// min and doIt are set before the clock is built, and the two result dialogs start hidden.
	/// </summary>
	static GameTime Timer (float seconds)
	{
		GameTime.min = 0;
		boxDrag.doIt = true;
		GameObject clock = Scene.Make ("Clock");
		clock.With<AudioSource> ();
		GameTime time = clock.With<GameTime> ();
		time.timer = seconds;
		time.testFont = new GUIStyle ();
		time.isDialogueGameOver = Scene.Hidden ("Game over");
		time.isDialogueGameSuccess = Scene.Hidden ("Success");
		time.animationStoped = Scene.Make ("Belt");
		time.animationStoped.With<Animator> ();
		return time;
	}

	[Fact]
	public void J15_TheTimerCountsDownToGameOver ()
	{
		Scene.New ();
		GameTime time = Timer (3);
		// A 3-second timer draws "00 : 02" as its first label after one step.
		Host.Step ();
		Assert.Equal ("00 : 02", GUI.drawn [0].text);
		// After 154 frames the game-over dialog shows, doIt clears and the belt stops. Reaching
		// nine bags after that gives no success and no score.
		Scene.Frames (154);
		Assert.True (time.isDialogueGameOver.activeSelf);
		Assert.False (boxDrag.doIt || time.animationStoped.GetComponent<Animator> ().enabled);
		AppController.luggageCount = 9;
		Host.Step ();
		Assert.False (time.isDialogueGameSuccess.activeSelf);
		Assert.Equal (0, AppController.GetScore ());

		Scene.New ();
		// 61 seconds is drawn as "01 : 00", and after 50 frames as "00 : 59".
		time = Timer (61);
		Host.Step ();
		Assert.Equal ("01 : 00", GUI.drawn [0].text);
		Scene.Frames (50);
		Assert.Equal ("00 : 59", GUI.drawn [0].text);
		Assert.False (time.isDialogueGameOver.activeSelf);
	}

	[Fact]
	public void NineBagsWinOnceAndTheBackKeyStopsTheClock ()
	{
		Scene.New ();
		GameTime time = Timer (3);
		Host.Step ();
		// Nine bags before time runs out show only the success dialog, and over 200 frames the
		// score is 200.
		AppController.luggageCount = 9;
		Scene.Frames (200);
		Assert.True (time.isDialogueGameSuccess.activeSelf);
		Assert.False (time.isDialogueGameOver.activeSelf);
		Assert.Equal (200, AppController.GetScore ());

		Scene.New ();
		time = Timer (3);
		Scene.Make ("Xray").With<XrayHandler> ();
		// After Escape with an XrayHandler present, the timer value must not change over 10
		// frames.
		Host.Press (KeyCode.Escape);
		float left = time.timer;
		Scene.Frames (10);
		Assert.Equal (left, time.timer);
	}
}
