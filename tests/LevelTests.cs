/*
 * Checks level selection, level ends, resets, back buttons and the shop. These work through
 * PlayerPrefs "lockNumber", "ScreenShot" and "ItemN", AppController.LevelLock and score, and
 * Application.loadedLevel. Level builds a button whose Lock child and pingpong component show its
 * state, and Locked and Pulses read that state. The tests assert the scene index loaded and the
 * saved values after each tap or key press.
 */
using UnityEngine;
using Xunit;

public class LevelTests {
	/// <summary>
	/// Child 0 is the lock. The scene to load is 10 + level, so level 2 loads 12.
	/// </summary>
	static GameObject Level (int level, float x)
	{
		GameObject button = Scene.Box ("Level " + level, x, 0);
		Scene.Make ("Lock", button);
		button.With<pingpong> ();
		button.With<unlock> ().level = level;
		button.With<loadLevellll> ().scene = 10 + level;
		return button;
	}

	static bool Locked (GameObject level) { return level.transform.GetChild (0).gameObject.activeSelf; }

	static bool Pulses (GameObject level) { return level.GetComponent<pingpong> ().enabled; }

	[Fact]
	public void J9_TheFirstLaunchUnlocksLevelZeroAndTheCurrentLevelPulses ()
	{
		Scene.New ();
		Scene.Make ("Locks").With<initialiseLocks> ();
		GameObject first = Level (0, -2), second = Level (1, 0);
		// With no saved lockNumber, level 0 is unlocked, pulses and is scaled above 1 after 10
		// frames, while level 1 stays locked and still.
		Scene.Frames (10);
		Assert.False (Locked (first));
		Assert.True (Pulses (first));
		Assert.True (first.transform.localScale.x > 1);
		Assert.True (Locked (second));
		Assert.False (Pulses (second));

		// The value is saved before Host.Reset. The rebuilt scene reads lockNumber 2: levels 1 and
		// 2 are unlocked, only level 2 pulses and level 3 stays locked.
		PlayerPrefs.SetInt ("lockNumber", 2);
		PlayerPrefs.Save ();
		Host.Reset ();
		Scene.Make ("Locks").With<initialiseLocks> ();
		GameObject[] levels = { Level (0, -2), Level (1, 0), Level (2, 2), Level (3, 4) };
		Host.Step ();
		Assert.False (Locked (levels [1]) || Locked (levels [2]) || Pulses (levels [1]) || Pulses (levels [3]));
		Assert.True (Pulses (levels [2]) && Locked (levels [3]));
	}

	[Fact]
	public void J10_OpeningTheCurrentOrAnEarlierLevelSetsLevelLockAndLoadsIt ()
	{
		Scene.New ();
		PlayerPrefs.SetInt ("lockNumber", 2);
		GameObject earlier = Level (0, -2), current = Level (2, 2);
		ChartBoostEnd.izGLE = true;
		// Tapping the current level sets LevelLock to 2, loads scene 12, stops its pulse and
		// clears izGLE. Tapping level 0 sets LevelLock to 1 and loads 10.
		Scene.Tap (current);
		Assert.Equal (2, AppController.LevelLock);
		Assert.Equal (12, Application.loadedLevel);
		Assert.False (Pulses (current) || ChartBoostEnd.izGLE);
		Scene.Tap (earlier);
		Assert.Equal (1, AppController.LevelLock);
		Assert.Equal (10, Application.loadedLevel);
	}

	[Fact]
	public void ALockedLevelDoesNothing ()
	{
		Scene.New ();
		PlayerPrefs.SetInt ("lockNumber", 1);
		AppController.LevelLock = 0;
		// lockNumber is 1, so level 3 is locked. The tap must leave LevelLock at 0 and loadedLevel
		// at -1, which shows no load happened.
		Scene.Tap (Level (3, 0));
		Assert.Equal (0, AppController.LevelLock);
		Assert.Equal (-1, Application.loadedLevel);
	}

	[Fact]
	public void J11_LevelEndsSaveTheNextLevelAndLeave ()
	{
		Scene.New ();
		Scene.Make ("AdMob").With<GoogleMobileAdsDemoScript> ();
		startAgain again = Scene.Box ("Next", -2, 0).With<startAgain> ();
		again.layerToDetect = 1;
		again.leveltoLoad = 5;
		GameObject cats = Scene.Box ("Cats done", 0, 0), cockpit = Scene.Box ("Cockpit done", 2, 0);
		cats.With<LFend> ();
		cockpit.With<SceneFinishh> ();
		// LevelLock 2 becomes lockNumber 3, one above it. The next two ends repeat this: 3 gives 4
		// and 4 gives 5.
		AppController.LevelLock = 2;
		AppController.isDialogue = true;
		Scene.Tap (again.gameObject);
		Assert.Equal (3, PlayerPrefs.GetInt ("lockNumber"));
		Assert.Equal (5, Application.loadedLevel);
		Assert.True (boxDrag.doIt);
		Assert.False (AppController.isDialogue);

		AppController.LevelLock = 3;
		itemsDrags.count = 20;
		Scene.Tap (cats);
		Assert.Equal (4, PlayerPrefs.GetInt ("lockNumber"));
		Assert.Equal (0, itemsDrags.count);
		Assert.Equal (9, Application.loadedLevel);

		Screwopening.i = 4;
		RadorOn.radarOn = 3;
		// The cockpit end also zeroes Screwopening.i and radarOn, sets izGLE and leaves the score
		// at 300.
		Scene.Tap (cockpit);
		Assert.Equal (5, PlayerPrefs.GetInt ("lockNumber"));
		Assert.Equal (300, AppController.GetScore ());
		Assert.Equal (0, Screwopening.i + RadorOn.radarOn);
		Assert.True (ChartBoostEnd.izGLE);
	}

	[Fact]
	public void StartAgainClicksThroughItsLayerMaskAndUnlocksOnlyOnSuccess ()
	{
		Scene.New ();
		startAgain again = Scene.Box ("Retry", 0, 0).With<startAgain> ();
		again.gameObject.layer = 5;
		// 1 << 5 is 32, a mask with only the button's layer 5. The Cover box at the same spot is
		// added and the tap is still expected to load level 6.
		again.layerToDetect = 1 << 5;
		// isSuccess is false, so no lockNumber may be written.
		again.isSuccess = false;
		again.leveltoLoad = 6;
		Scene.Box ("Cover", 0, 0);
		Scene.Tap (again.gameObject);
		Assert.Equal (6, Application.loadedLevel);
		Assert.False (PlayerPrefs.HasKey ("lockNumber"));
	}

	[Fact]
	public void ResetButtonsScoreUnlockAndClearTheCabinFlags ()
	{
		Scene.New ();
		GameObject dialog = Scene.Make ("Done");
		GameObject all = Scene.Box ("Reset all", -2, 0, dialog), cockpit = Scene.Box ("Reset", 2, 0);
		all.With<ResetAll> ();
		cockpit.With<resettttt> ();
		AppController.LevelLock = 4;
		Scenehandler.end [3] = Scenehandler.pillowend [2] = Scenehandler.drinking [0] = true;
		objectintobox.counter = 5;
		// ResetAll saves lockNumber 5 from LevelLock 4, gives a score of 200, hides its parent
		// dialog, clears the cabin flags and the toy counter, and loads 9.
		Scene.Tap (all);
		Assert.Equal (5, PlayerPrefs.GetInt ("lockNumber"));
		Assert.Equal (200, AppController.GetScore ());
		Assert.False (dialog.activeSelf || Scenehandler.end [3] || Scenehandler.pillowend [2] || Scenehandler.drinking [0]);
		Assert.Equal (0, objectintobox.counter);
		Assert.Equal (9, Application.loadedLevel);

		Dragggg.isDrillingComplete = airDragging.done = jhaaroDrag.end2 = PetrolFilled.filled = AppController.isDialogue = true;
		// loadedLevel is set back to -1 so the next assert proves a new load. The second reset
		// raises the score to 400 and clears the cockpit flags.
		Application.loadedLevel = -1;
		Scene.Tap (cockpit);
		Assert.Equal (400, AppController.GetScore ());
		Assert.False (Dragggg.isDrillingComplete || airDragging.done || jhaaroDrag.end2 || PetrolFilled.filled || AppController.isDialogue);
		Assert.Equal (9, Application.loadedLevel);
	}

	[Fact]
	public void BackButtonsClearTheCockpitCounters ()
	{
		Scene.New ();
		GameObject button = Scene.Box ("Back", 0, 0);
		button.With<back> ();
		Scene.Make ("Back key").With<backReset> ();
		Screwopening.i = radioChek.countnext2 = SliderDragging.slidersCount = 2;
		Screwopening.oneWorkDone = true;
		// The back button loads 3 and zeroes the three cockpit counters and oneWorkDone. The
		// Escape key with backReset loads 9 and zeroes AppController.count.
		Scene.Tap (button);
		Assert.Equal (3, Application.loadedLevel);
		Assert.Equal (0, Screwopening.i + radioChek.countnext2 + SliderDragging.slidersCount);
		Assert.False (Screwopening.oneWorkDone);
		AppController.count = 5;
		Host.Press (KeyCode.Escape);
		Assert.Equal (9, Application.loadedLevel);
		Assert.Equal (0, AppController.count);
	}

	/// <summary>
	/// Builds a shop item with a Glow child, an active price tag and a hidden Sold marker.
	/// </summary>
	static oNClick Item (int number)
	{
		GameObject item = Scene.Box ("Item", 0, 0);
		Scene.Make ("Glow", item);
		item.With<AudioSource> ();
		oNClick shop = item.With<oNClick> ();
		shop.itemNumber = number;
		shop.priceTag = Scene.Make ("Price");
		shop.sold = Scene.Hidden ("Sold");
		return shop;
	}

	[Fact]
	public void J12_BuyingAnItemTakes200PointsAndMarksItSold ()
	{
		Scene.New ();
		AppController.SetScore (250);
		oNClick item = Item (3);
		// 250 - 200 leaves 50. The item shows Sold, hides its price and saves Item3 as 1.
		Scene.Tap (item.gameObject);
		Assert.Equal (50, AppController.GetScore ());
		Assert.True (item.sold.activeSelf);
		Assert.False (item.priceTag.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("Item3"));
	}

	[Fact]
	public void UnderTwoHundredPointsNothingIsSoldAndASoldItemStartsSold ()
	{
		Scene.New ();
		AppController.SetScore (199);
		oNClick item = Item (3);
		// At 199 points the tap changes nothing and writes no key.
		Scene.Tap (item.gameObject);
		Assert.Equal (199, AppController.GetScore ());
		Assert.False (item.sold.activeSelf || PlayerPrefs.HasKey ("Item3"));

		Scene.New ();
		// A saved Item4 of 1 makes the item start sold after one step.
		PlayerPrefs.SetInt ("Item4", 1);
		item = Item (4);
		Host.Step ();
		Assert.True (item.sold.activeSelf);
		Assert.False (item.priceTag.activeSelf);
	}
}
