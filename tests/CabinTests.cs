/*
 * Drives the cabin mini-games through the Scene and Host helpers. Each test starts with Scene.New
 * and first resets the static counters and flags it checks, because C# statics keep their values
 * from earlier tests. It then builds GameObjects with Scene.Box, Make and Hidden and fills the
 * component fields by hand. Input comes from Scene.Drag, Scene.Tap and Host.Press, and time moves
 * on with Scene.Frames and Host.Step. The asserts check sprite alpha, active state, animator
 * triggers, statics, PlayerPrefs and files.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class CabinTests {
	[Fact]
	public void J24_CleaningEverySpotMovesTheSceneOn ()
	{
		Scene.New ();
		// The static flag is set before any component exists, so the handler starts from a known
		// value whatever an earlier test left behind.
		handler2.chek = false;
		// Nine spots are made, and integer division places them. For i of 0 to 7, i / 8 * 3 is 0,
		// so those spots sit at (2, 0). For i of 8 it is 3, so the last spot sits at (2, 3), away
		// from the first drag path. Each spot has a SpriteRenderer and a Hint child at index 0.
		GameObject[] spots = Enumerable.Range (0, 9).Select (i => {
			GameObject spot = Scene.Box ("Spot " + i, 2, i / 8 * 3);
			spot.With<SpriteRenderer> ();
			Scene.Make ("Hint", spot);
			return spot;
		}).ToArray ();
		GameObject duster = Scene.Box ("Duster", -4, 0);
		duster.With<SpriteRenderer> ();
		duster.With<AudioSource> ();
		dusterScript dusting = duster.With<dusterScript> ();
		// The three tools split the spots: the duster gets 0 to 4, the broom gets 5 and the vacuum
		// cleaner gets 6 to 8.
		dusting.dust = spots [0];
		dusting.dust2 = spots [1];
		dusting.dust3 = spots [2];
		dusting.water = spots [3];
		dusting.water2 = spots [4];
		handler2 handler = Scene.Make ("Handler").With<handler2> ();
		handler.mover = Scene.Make ("Mover");
		Animator mover = handler.mover.With<Animator> ();
		GameObject broom = Scene.Box ("Broom", -4, 2), cleaner = Scene.Box ("Vacuum cleaner", -4, -2);
		broom.With<jhaaroScript> ().sand = spots [5];
		vaccumCleaner cleaning = cleaner.With<vaccumCleaner> ();
		cleaning.dust = spots [6];
		cleaning.water = spots [7];
		cleaning.water2 = spots [8];
		// Only the duster's five spots should fade to alpha at or below 0 and lose their hints.
		// The alpha-equals-1 check then shows the other tools' spots are untouched.
		Scene.Drag (duster, new Vector3 (2, 0, 0), 25);
		Assert.All (spots.Take (5), spot => Assert.True (spot.GetComponent<SpriteRenderer> ().color.a <= 0));
		Assert.All (spots.Take (5), spot => Assert.False (spot.transform.GetChild (0).gameObject.activeSelf));
		Assert.All (spots.Skip (5), spot => Assert.Equal (1, spot.GetComponent<SpriteRenderer> ().color.a));
		Scene.Frames (100);
		// The broom clears its single spot, and after release it is expected back at its start
		// (-4, 2).
		Scene.Drag (broom, new Vector3 (2, 0, 0), 25);
		Assert.True (spots [5].GetComponent<SpriteRenderer> ().color.a <= 0);
		Assert.Equal (new Vector3 (-4, 2, 0), broom.transform.position);
		Scene.Frames (100);
		Scene.Drag (cleaner, new Vector3 (2, 0, 0), 25);
		Scene.Frames (100);
		// The cleaner has only been dragged to y 0 so far, and spot 8 sits at y 3, so the mover
		// must not have received any trigger yet.
		Assert.Empty (mover.triggers);
		// The second cleaner drag goes to (2, 3), which covers the last spot.
		Scene.Drag (cleaner, new Vector3 (2, 3, 0), 25);
		Assert.All (spots.Skip (6), spot => Assert.True (spot.GetComponent<SpriteRenderer> ().color.a <= 0));
		// Clearing every spot does not fire the trigger at once. "go" appears only after the
		// following 100 frames.
		Assert.Empty (mover.triggers);
		Scene.Frames (100);
		Assert.Equal (new [] { "go" }, mover.triggers);
		// Nnextpart is sent by message. After one step it adds "move" after "go" on the same
		// animator.
		handler.gameObject.SendMessage ("Nnextpart");
		Host.Step ();
		Assert.Equal (new [] { "go", "move" }, mover.triggers);
	}

	[Fact]
	public void J25_RubbishAndToysDroppedInPlaceCountAndFinishTogether ()
	{
		Scene.New ();
		// Both static counters are zeroed together, because the test checks their sum and each
		// value.
		dustbin.cunter = objectintobox.counter = 0;
		GameObject bin = Scene.Box ("Bin", 4, 0), box = Scene.Box ("Box", 4, 3);
		Animator binAnimator = bin.With<Animator> (), boxAnimator = box.With<Animator> ();
		GameObject rubbish = Scene.Box ("Rubbish", -4, 0), toy = Scene.Box ("Toy", -4, 3);
		rubbish.With<SpriteRenderer> ();
		dustbin piece = rubbish.With<dustbin> ();
		piece.bin = bin;
		piece.indic = Scene.Make ("Hint");
		toy.With<objectintobox> ().box = box;
		handler handler = Scene.Make ("Handler").With<handler> ();
		handler.box = box;
		handler.bin = bin;
		// Dropping both items at (0, -3), away from their targets, should send each back to x -4,
		// giving the sum of -8, with no count.
		Scene.Drag (rubbish, new Vector3 (0, -3, 0));
		Scene.Drag (toy, new Vector3 (0, -3, 0));
		Assert.Equal (-8, rubbish.transform.position.x + toy.transform.position.x);
		Assert.Equal (0, dustbin.cunter + objectintobox.counter);
		// Dropping each item on its own target counts it once, plays "dance" on the bin and hides
		// both items.
		Scene.Drag (rubbish, bin.transform.position);
		Scene.Drag (toy, box.transform.position);
		Assert.Equal (1, dustbin.cunter);
		Assert.Equal (1, objectintobox.counter);
		Assert.Contains ("dance", binAnimator.triggers);
		Assert.False (rubbish.activeSelf || toy.activeSelf);
		// With the counters forced to 7 and 10, a single step should make the handler fire "out"
		// on both animators and zero both counters.
		dustbin.cunter = 7;
		objectintobox.counter = 10;
		Host.Step ();
		Assert.Contains ("out", boxAnimator.triggers);
		Assert.Contains ("out", binAnimator.triggers);
		Assert.Equal (0, dustbin.cunter + objectintobox.counter);
	}

	/// <summary>
	/// Builds kid number n at (2n, 2). Child 0 is a disabled pillow sprite and child 1 is a hidden
	/// Happy marker, which the tests read through GetChild(1).
	/// </summary>
	static GameObject Kid (int number)
	{
		GameObject kid = Scene.Box ("Kid " + number, 2 * number, 2);
		Scene.Make ("Pillow", kid).With<SpriteRenderer> ().enabled = false;
		Scene.Hidden ("Happy", kid);
		return kid;
	}

	/// <summary>
	/// Builds a draggable pillow at (x, -2) whose PillowDrag knows every kid, so one pillow can be
	/// tried on any of them.
	/// </summary>
	static GameObject Pillow (float x, GameObject[] kids)
	{
		GameObject pillow = Scene.Box ("Pillow", x, -2);
		pillow.With<SpriteRenderer> ();
		PillowDrag drag = pillow.With<PillowDrag> ();
		drag.bachy = kids;
		drag.indicator = Scene.Make ("Hint");
		return pillow;
	}

	[Fact]
	public void J26_PillowsForEachKidInTurnFinishTheFirstTask ()
	{
		Scene.New ();
		// These flags and chekkk are set before the handler's first step. The step is expected to
		// clear end[3] and pillowend[1].
		Scenehandler.end [3] = Scenehandler.pillowend [1] = true;
		PillowDrag.chekkk = 2;
		GameObject[] kids = { Kid (0), Kid (1), Kid (2) };
		GameObject pillow = Pillow (-4, kids), other = Pillow (-6, kids);
		Scenehandler handler = Scene.Make ("Scene").With<Scenehandler> ();
		handler.isisDialogueActive = Scene.Hidden ("Done");
		Host.Step ();
		Assert.False (Scenehandler.end [3] || Scenehandler.pillowend [1]);
		// Kid 1 is served before kid 0, which breaks the turn order. The pillow should return to x
		// -4 and kid 1 should stay unhappy.
		Scene.Drag (pillow, kids [1].transform.position);
		Assert.False (Scenehandler.pillowend [1] || kids [1].transform.GetChild (1).gameObject.activeSelf);
		Assert.Equal (-4, pillow.transform.position.x);
		// Serving the kids in index order 0, 1, 2 with one pillow makes all of them happy and sets
		// end[0]. The second pillow stays at -6.
		foreach (GameObject kid in kids)
			Scene.Drag (pillow, kid.transform.position);
		Assert.Equal (-6, other.transform.position.x);
		Host.Step ();
		Assert.True (Scenehandler.end [0]);
		Assert.All (kids, kid => Assert.True (kid.transform.GetChild (1).gameObject.activeSelf));
		// With end[1] to end[3] also set, the Done dialogue is still hidden after 55 frames but
		// shown by 65 frames.
		Scenehandler.end [1] = Scenehandler.end [2] = Scenehandler.end [3] = true;
		Scene.Frames (55);
		Assert.False (handler.isisDialogueActive.activeSelf);
		Scene.Frames (10);
		Assert.True (handler.isisDialogueActive.activeSelf);
		// Escape is expected to clear every end and pillowend flag.
		Host.Press (KeyCode.Escape);
		Assert.False (Scenehandler.end.Any (done => done) || Scenehandler.pillowend.Any (done => done));
	}

	[Fact]
	public void J27_MatchedItemsSwapTheCatsAndFinishTheLevel ()
	{
		Scene.New ();
		itemsDrags.count = 0;
		GameObject outline = Scene.Box ("Outline", 4, 0), sound = Scene.Make ("Sound"), item = Scene.Box ("Fish", -4, 0);
		SpriteRenderer outlineSprite = outline.With<SpriteRenderer> ();
		AudioSource audio = sound.With<AudioSource> ();
		item.With<SpriteRenderer> ();
		itemsDrags drag = item.With<itemsDrags> ();
		drag.foundl = outline;
		drag.audioListener = sound;
		ScenHandler cats = Scene.Make ("Cats").With<ScenHandler> ();
		cats.cat1 = Scene.Make ("Cat 1");
		cats.cat2 = Scene.Hidden ("Cat 2");
		cats.cat3 = Scene.Hidden ("Cat 3");
		cats.cat4 = Scene.Hidden ("Cat 4");
		cats.done = Scene.Hidden ("Done");
		// A drop at (0, -3), off the outline, returns the fish to x -4 without counting.
		Scene.Drag (item, new Vector3 (0, -3, 0));
		Assert.Equal (-4, item.transform.position.x);
		// A drop on the outline counts 1, hides the item and the outline sprite, and plays the
		// sound.
		Scene.Drag (item, outline.transform.position);
		Assert.Equal (1, itemsDrags.count);
		Assert.False (item.activeSelf || outlineSprite.enabled);
		Assert.True (audio.isPlaying);
		// Setting count to 6 swaps cat 1 for cat 2 within one step. Count 23 then shows cat 4 and
		// Done within two frames and gives a score of 200.
		itemsDrags.count = 6;
		Host.Step ();
		Assert.False (cats.cat1.activeSelf);
		Assert.True (cats.cat2.activeSelf);
		itemsDrags.count = 23;
		Scene.Frames (2);
		Assert.True (cats.cat4.activeSelf && cats.done.activeSelf);
		Assert.Equal (200, AppController.GetScore ());
		// Escape zeroes the count and loads level 9.
		Host.Press (KeyCode.Escape);
		Assert.Equal (0, itemsDrags.count);
		Assert.Equal (9, Application.loadedLevel);
	}

	[Fact]
	public void J28_APhotoIsSavedToTheGalleryWithTheButtonsHidden ()
	{
		Scene.New ();
		// The folder sits four levels above persistentDataPath. It is deleted first so that the
		// single-file asserts see only the file from this test.
		string folder = Application.persistentDataPath + "/../../../../DCIM";
		if (Directory.Exists (folder))
			Directory.Delete (folder, true);
		// The stored counter 5 is expected in the file name ending "5.png" and to become 6
		// afterwards.
		PlayerPrefs.SetInt ("ScreenShot", 5);
		GameObject camera = Scene.Box ("Camera button", 0, 0), home = Scene.Make ("Home");
		SpriteRenderer sprite = camera.With<SpriteRenderer> ();
		AudioSource shutter = camera.With<AudioSource> ();
		camera.With<ClickCamera> ().homeBtn = home;
		// The first tap hides the camera sprite and the home button. The file exists after the
		// second tap.
		Scene.Tap (camera);
		Assert.False (sprite.enabled || home.activeSelf);
		Scene.Tap (camera);
		Assert.Single (Directory.GetFiles (folder, "*", SearchOption.AllDirectories));
		Assert.Single (Directory.GetFiles (folder, "*5.png", SearchOption.AllDirectories));
		Assert.Equal (6, PlayerPrefs.GetInt ("ScreenShot"));
		// After 99 frames, the sprite and home button are back, the shutter sound is playing and a
		// GalleryRefresh log line names the .png path.
		Scene.Frames (99);
		Assert.True (sprite.enabled && home.activeSelf && shutter.isPlaying);
		Assert.Contains (Debug.lines, line => line.Contains ("GalleryRefresh") && line.EndsWith ("5.png)"));
	}
}
