/*
 * Drives the app's shell scripts for score, play, back key, dialogs, music, ads, level loads and
 * analytics through Scene and Host. Each test starts with Scene.New, builds objects and taps their
 * colliders, steps frames, then reads the results from Debug.lines, Application.loadedLevel,
 * PlayerPrefs and static flags. Those values are shared statics, so each test relies on the reset
 * in Scene.New and on the assembly setting that turns off parallel test runs.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class ShellTests {
	[Fact]
	public void J1_ScoreIsStoredDrawnAndSurvivesARestart ()
	{
		Scene.New ();
		Assert.Equal (0, AppController.GetScore ());
		AppController.SetScore (500);
		// The stored total is cumulative: 0 + 500 - 200 = 300. Reading it back after Host.Reset
		// shows that it is kept in PlayerPrefs and not in memory.
		AppController.SetScore (-200);
		Host.Reset ();
		Assert.Equal (300, AppController.GetScore ());
		Score score = Scene.Make ("Score").With<Score> ();
		score.bubbleStyle = new GUIStyle ();
		score.fontSize = 40;
		score.rectPosition = new Vector2 (640, 360);
		Host.Step ();
		// The assertions expect a scale factor of 1.5: the position (640, 360) is drawn at (960,
		// 540), and font size 40 becomes 60. getRWidth and getRHeight divide by the same factor,
		// so 960 maps back to 640 and 540 to 360.
		Assert.Equal ((new Rect (960, 540, 0, 0), "300"), GUI.drawn [0]);
		Assert.Equal (60, score.bubbleStyle.fontSize);
		Assert.Equal (640, AppController.getRWidth (960));
		Assert.Equal (360, AppController.getRHeight (540));
	}

	/// <summary>
	/// Builds an AdMob holder and a main-menu play button at the origin that targets level 3. A tap
	/// aimed at the origin reaches its collider.
	/// </summary>
	static play PlayButton ()
	{
		Scene.Make ("AdMob").With<GoogleMobileAdsDemoScript> ();
		play script = Scene.Box ("Play", 0, 0).With<play> ();
		script.isMainMenu = true;
		script.levelNo = 3;
		return script;
	}

	[Fact]
	public void J2_PlayShowsTheStaticAdThenLoadsItsLevel ()
	{
		Scene.New ();
		play button = PlayButton ();
		Scene.Tap (button.gameObject);
		// On the first tap, the Chartboost Static ad is shown in place of AdMob before the level
		// loads.
		Assert.Contains ("Chartboost showInterstitial Static", Debug.lines);
		Assert.DoesNotContain ("AdMob ShowInterstitial", Debug.lines);
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void PlayFallsBackToAdMobAndIgnoresTapsWhileADialogIsUp ()
	{
		Scene.New ();
		play button = PlayButton ();
		Scene.Tap (button.gameObject);
		Scene.Tap (button.gameObject);
		// One of the two taps reaches AdMob. Afterwards a Static interstitial is cached again.
		Assert.Contains ("AdMob ShowInterstitial", Debug.lines);
		Assert.True (Chartboost.hasInterstitial (CBLocation.Static));
		// -1 is a sentinel value, so any load caused by the next tap would change it.
		Application.loadedLevel = -1;
		EscapeScript.isRatus = true;
		Scene.Tap (button.gameObject);
		Assert.Equal (-1, Application.loadedLevel);
	}

	/// <summary>
	/// Puts the back-key handler on the camera object in main-menu mode, with both dialogs wired
	/// in.
	/// </summary>
	static EscapeScript BackKey (GameObject rateUs, GameObject quit)
	{
		EscapeScript escape = Scene.camera.gameObject.With<EscapeScript> ();
		escape.isMainMenu = true;
		escape.rateUsDialog = rateUs;
		escape.quitdialog = quit;
		return escape;
	}

	[Fact]
	public void J3_BackKeyTogglesTheRateUsDialogThatCloseHides ()
	{
		Scene.New ();
		Scene.camera.aspect = 1;
		GameObject rateUs = Scene.Make ("Rate us");
		Scene.Box ("Close", 0, 0, rateUs).With<close> ();
		rateUs.SetActive (false);
		BackKey (rateUs, Scene.Make ("Quit dialog"));
		Host.Step ();
		// One frame is enough for the aspect ratio to be forced to 16:9, whatever value it had
		// before.
		Assert.Equal (16f / 9f, Scene.camera.aspect);
		Host.Press (KeyCode.Escape);
		// The first press shows the hidden rate-us dialog and the second press hides it, so an
		// even number of presses leaves it hidden.
		Host.Press (KeyCode.Escape);
		Assert.False (rateUs.activeSelf);
		Host.Press (KeyCode.Escape);
		Assert.True (rateUs.activeSelf && EscapeScript.isRatus);
		// Child 0 is the Close box. Tapping it hides the dialog and clears isRatus.
		Scene.Tap (rateUs.transform.GetChild (0).gameObject);
		Assert.False (rateUs.activeSelf || EscapeScript.isRatus);
	}

	[Fact]
	public void BackKeyOpensTheQuitDialogOnceRatedLoadsElsewhereAndWaitsOnAds ()
	{
		Scene.New ();
		// When RateUs is 1, Escape opens the quit dialog and skips the rate-us dialog.
		PlayerPrefs.SetInt ("RateUs", 1);
		GameObject quit = Scene.Make ("Quit dialog");
		GameObject yes = Scene.Box ("Yes", 0, 0, quit);
		yes.With<Quit> ();
		quit.SetActive (false);
		EscapeScript escape = BackKey (Scene.Make ("Rate us"), quit);
		Host.Press (KeyCode.Escape);
		Assert.True (quit.activeSelf);
		Scene.Tap (yes);
		Assert.Contains ("Quit", Debug.lines);
		Assert.False (EscapeScript.isRatus);
		escape.isMainMenu = false;
		escape.GoToLevel = 4;
		escape.BackAllowd = false;
		// When BackAllowd is false the press is ignored. When isChartBoost is true at the next
		// press nothing loads either, so level -1 stays through both presses.
		Host.Press (KeyCode.Escape);
		escape.BackAllowd = true;
		AppController.isChartBoost = true;
		Host.Press (KeyCode.Escape);
		Assert.Equal (-1, Application.loadedLevel);
		AppController.isChartBoost = false;
		// With both blocks lifted, an Escape press away from the main menu loads GoToLevel.
		Host.Press (KeyCode.Escape);
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void J4_MoreGamesOpensThePublishersStorePage ()
	{
		Scene.New ();
		GameObject button = Scene.Box ("More games", 0, 0);
		button.With<MoreGames> ();
		Scene.Tap (button);
		Assert.Contains ("OpenURL market://search?q=pub:Sample+Publisher+Studio", Debug.lines);
	}

	[Fact]
	public void J5_MusicButtonTurnsTheMusicOnAndOffButWaitsForDialogs ()
	{
		Scene.New ();
		AppController.isMusic = false;
		GameObject button = Scene.Box ("Music", 0, 0), player = Scene.Make ("Music player");
		GameObject muted = Scene.Hidden ("Muted", button);
		button.With<MusicController> ();
		AudioSource music = player.With<AudioSource> ();
		player.With<MusicPlay> ();
		SoundInit sound = Scene.Make ("Sound").With<SoundInit> ();
		// With music off at start, the first frame shows the muted marker and SoundInit adds no
		// AudioSource.
		Host.Step ();
		Assert.True (muted.activeSelf);
		Assert.Null (sound.GetComponent<AudioSource> ());
		EscapeScript.isRatus = true;
		// Taps are ignored while either the rate-us flag or the dialogue flag is set. The check at
		// 234 confirms that the music stayed off.
		Scene.Tap (button);
		EscapeScript.isRatus = false;
		AppController.isDialogue = true;
		Scene.Tap (button);
		AppController.isDialogue = false;
		Assert.False (AppController.isMusic || music.isPlaying);
		Scene.Tap (button);
		Assert.True (AppController.isMusic && music.isPlaying);
		Assert.False (muted.activeSelf);
		Scene.Tap (button);
		Assert.False (AppController.isMusic || music.isPlaying);
		Assert.True (muted.activeSelf);
	}

	[Fact]
	public void MenuMusicLoopsWhenMusicIsOnAndReplacesTheGameMusic ()
	{
		Scene.New ();
		Scene.Make ("GamePlayM");
		Scene.Make ("Menu music").With<Audio> ();
		SoundInit sound = Scene.Make ("Sound").With<SoundInit> ();
		Host.Step ();
		AudioSource source = sound.GetComponent<AudioSource> ();
		// With music on, SoundInit adds a looping source at volume 0.8 and removes the object
		// named GamePlayM.
		Assert.True (source.isPlaying && source.loop);
		Assert.Equal (0.8f, source.volume);
		Assert.Null (GameObject.Find ("GamePlayM"));
	}

	[Fact]
	public void J6_ScreenIsSetAndTimedLoadsWait ()
	{
		Scene.New ();
		Scene.camera.aspect = 1;
		Screen.sleepTimeout = 0;
		Scene.camera.gameObject.With<MultiResCamera> ();
		changeLevel splash = Scene.Make ("Splash").With<changeLevel> ();
		splash.sceneNum = 2;
		splash.TimeDelay = 1;
		// The assertions place the one-second delay between frame 48 and frame 51.
		Scene.Frames (48);
		Assert.Equal (16f / 9f, Scene.camera.aspect);
		Assert.Equal (-1, Screen.sleepTimeout);
		Assert.Equal (-1, Application.loadedLevel);
		Scene.Frames (3);
		Assert.Equal (2, Application.loadedLevel);
		// LoadGame is reached by message rather than a tap, and it loads level 8.
		Scene.Make ("Intro").With<loadGame> ().gameObject.SendMessage ("LoadGame");
		Assert.Equal (8, Application.loadedLevel);
	}

	[Fact]
	public void J7_MainMenuAndGameLoopEndAdsShowOnce ()
	{
		Scene.New ();
		Scene.Make ("AdMob").With<GoogleMobileAdsDemoScript> ();
		AppController.chartBoostMainMenu = true;
		ChartBoostEnd.izGLE = false;
		Scene.Make ("Ads").With<ChartBoostCall> ();
		GameObject home = Scene.Box ("Home", 0, 0);
		home.With<homeBtn> ();
		// With chartBoostMainMenu set, ChartBoostCall shows the MainMenu ad on its first frame,
		// clears the flag and caches another ad.
		Host.Step ();
		Assert.Contains ("Chartboost showInterstitial MainMenu", Debug.lines);
		Assert.False (AppController.chartBoostMainMenu);
		Assert.True (Chartboost.hasInterstitial (CBLocation.MainMenu));
		Scene.Tap (home);
		Assert.Contains ("Chartboost showInterstitial GameLoopEnd", Debug.lines);
		Assert.Equal (9, Application.loadedLevel);
		Debug.lines.Clear ();
		// The GameLoopEnd ad is shown only once, so the second home tap shows no ad at all.
		Scene.Tap (home);
		Assert.DoesNotContain (Debug.lines, line => line.Contains ("show") || line.Contains ("Show"));
	}

	[Fact]
	public void AdsFallBackToAdMobWhenNoneIsCached ()
	{
		Scene.New ();
		Scene.Make ("AdMob").With<GoogleMobileAdsDemoScript> ();
		AppController.chartBoostMainMenu = false;
		ChartBoostEnd.izGLE = false;
		GameObject levels = Scene.Box ("Levels", 0, 0);
		levels.With<levelSelectionBtn> ();
		GameObject home = Scene.Box ("Home", 2, 0);
		home.With<homeBtn> ();
		// When no ad is cached, the tap shows AdMob, caches a MainMenu ad and loads level 8.
		Scene.Tap (levels);
		Assert.Contains ("AdMob ShowInterstitial", Debug.lines);
		Assert.True (Chartboost.hasInterstitial (CBLocation.MainMenu));
		Assert.Equal (8, Application.loadedLevel);
		Debug.lines.Clear ();
		// The home button likewise falls back to AdMob. It sets izGLE and caches a GameLoopEnd ad.
		Scene.Tap (home);
		Assert.Contains ("AdMob ShowInterstitial", Debug.lines);
		Assert.True (ChartBoostEnd.izGLE && Chartboost.hasInterstitial (CBLocation.GameLoopEnd));
		Debug.lines.Clear ();
		Scene.Make ("Ads").With<ChartBoostCall> ();
		// While chartBoostMainMenu is false, ChartBoostCall caches a Static ad and no MainMenu ad.
		Host.Step ();
		Assert.DoesNotContain ("Chartboost cacheInterstitial MainMenu", Debug.lines);
		Assert.Contains ("Chartboost cacheInterstitial Static", Debug.lines);
	}

	[Fact]
	public void J8_TheLoadedSceneIsLoggedAndTheActivityKept ()
	{
		Scene.New ();
		Application.loadedLevelName = "MainMenu";
		Scene.Make ("GAv4").With<GoogleAnalyticsV4> ();
		Scene.Make ("Screen log").With<GAScreenLog> ();
		Scene.Make ("Analytics").With<GoogleAnalytics> ();
		// A single frame logs the loaded level's name as a screen view. It also sets GAActivity to
		// the Android current-activity path.
		Host.Step ();
		Assert.Contains ("GoogleAnalyticsV4 LogScreen MainMenu", Debug.lines);
		Assert.Equal ("com.unity3d.player.UnityPlayer.currentActivity", GoogleAnalytics.GAActivity.ToString ());
	}
}
