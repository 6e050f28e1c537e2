// The start: plays Unity's part for the main menu. It lays out what the main menu scene holds, with
// the game's own scripts and their Inspector fields, runs frames, taps through the menu and prints
// what the scripts did.
using System;
using UnityEngine;

class Program {
	static GameObject Button (string name, float x, float y, GameObject parent = null)
	{
		GameObject button = new GameObject (name);
		// The parent is set before the position, and setting a parent keeps the world position, so
		// x and y are world units either way.
		button.transform.parent = parent?.transform;
		button.transform.position = new Vector3 (x, y, 0);
		button.AddComponent<BoxCollider2D> ();
		return button;
	}

	static void Tap (GameObject target)
	{
		Console.WriteLine ("> tap " + target.name);
		// The tap is a Began and an Ended at one screen point, each in its own frame.
		Vector2 at = Camera.main.WorldToScreenPoint (target.transform.position);
		Host.Step (new Touch { position = at, phase = TouchPhase.Began });
		Host.Step (new Touch { position = at, phase = TouchPhase.Ended });
	}

	static void Main ()
	{
		Host.Reset ();
		GameObject camera = new GameObject ("Main Camera");
		camera.AddComponent<Camera> ();
		camera.AddComponent<MultiResCamera> ();
		EscapeScript escape = camera.AddComponent<EscapeScript> ();
		escape.isMainMenu = true;
		escape.rateUsDialog = new GameObject ("Rate us dialog");
		GameObject close = Button ("Close", 0, 0, escape.rateUsDialog);
		// The Close script is added while the dialog is still active, so it is woken before the
		// dialog is hidden.
		close.AddComponent<close> ();
		escape.rateUsDialog.SetActive (false);
		escape.quitdialog = new GameObject ("Quit dialog");
		escape.quitdialog.SetActive (false);
		new GameObject ("AdMob").AddComponent<GoogleMobileAdsDemoScript> ();
		new GameObject ("Ads").AddComponent<ChartBoostCall> ();
		new GameObject ("Locks").AddComponent<initialiseLocks> ();
		Score score = new GameObject ("Score").AddComponent<Score> ();
		score.bubbleStyle = new GUIStyle ();
		score.fontSize = 40;
		score.rectPosition = new Vector2 (1100, 40);
		GameObject music = Button ("Music button", -7, -4);
		new GameObject ("Muted").transform.parent = music.transform;
		// The Muted child is hidden before MusicController is added, and that add wakes the script
		// at once.
		music.transform.GetChild (0).gameObject.SetActive (false);
		music.AddComponent<MusicController> ();
		GameObject player = new GameObject ("Music");
		AudioSource song = player.AddComponent<AudioSource> ();
		player.AddComponent<MusicPlay> ();
		play playButton = Button ("Play", 0, -2).AddComponent<play> ();
		playButton.isMainMenu = true;
		playButton.levelNo = 8;

		// Ten frames let every script wake and update before the first print.
		for (int i = 0; i < 10; i++)
			Host.Step ();
		Console.WriteLine ("score drawn: " + GUI.drawn [0].text + " at " + GUI.drawn [0].position.x + ", " + GUI.drawn [0].position.y);
		Console.WriteLine ("music on: " + AppController.isMusic + ", playing: " + song.isPlaying);
		Tap (music);
		Console.WriteLine ("music on: " + AppController.isMusic + ", playing: " + song.isPlaying);
		Console.WriteLine ("> back key");
		Host.Press (KeyCode.Escape);
		Console.WriteLine ("rate-us dialog shown: " + escape.rateUsDialog.activeSelf);
		Tap (close);
		Console.WriteLine ("rate-us dialog shown: " + escape.rateUsDialog.activeSelf);
		Tap (playButton.gameObject);
		Console.WriteLine ("level asked for: " + Application.loadedLevel);
	}
}
