/*
 * Covers the cockpit tasks: drilling screws, dusting, colour picking, coordinates, radio buttons
 * and sliders, radar, wires and handles. Tool builds a draggable Dragggg item whose hidden child 0
 * shows completion. Many builds rows of boxes. Picker builds the ColorPickerOpen rig and zeroes
 * the shared cockpit statics that several of these tests read. Tests either use Scene.Drag for a
 * whole gesture or step touch phases one at a time to check state mid-drag.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CockpitTests {
	/// <summary>
	/// The tool starts at (-4, 0). Its hidden Done child at index 0 is what the tests check for
	/// completion, and target points at the object that owns the task.
	/// </summary>
	static GameObject Tool (string name, GameObject target)
	{
		GameObject tool = Scene.Box (name, -4, 0);
		Scene.Hidden ("Done", tool);
		tool.With<Dragggg> ().target = target;
		return tool;
	}

	/// <summary>
	/// Makes count boxes at (x, 0), named with their index. The default x of 2 puts them where the
	/// tools are dragged.
	/// </summary>
	static GameObject[] Many (string name, int count, float x = 2)
	{
		return Enumerable.Range (0, count).Select (i => Scene.Box (name + " " + i, x, 0)).ToArray ();
	}

	[Fact]
	public void J16_DrillingOutTheFourScrewsFinishesThePanel ()
	{
		Scene.New ();
		// Both statics are reset, because the asserts expect exactly 1 and true after this single
		// task.
		Screwopening.i = 0;
		Screwopening.oneWorkDone = false;
		GameObject panel = Scene.Make ("Panel");
		panel.With<AudioSource> ();
		Screwopening screws = panel.With<Screwopening> ();
		screws.screw = Many ("Screw", 4);
		screws.indicators = Many ("Hint", 4, -8);
		// The x, y, z and chek arrays each get one entry per screw.
		screws.x = new float[] { 1, 1, 1, 1 };
		screws.y = new float[] { 1, 1, 1, 1 };
		screws.z = new float[4];
		screws.chek = new bool[4];
		GameObject drill = screws.drill = screws.Drillll = Tool ("Drill", panel);
		// All four screws sit at (2, 0), so one drag of the drill there should enlarge and turn
		// every screw and hide every hint.
		Scene.Drag (drill, new Vector3 (2, 0, 0), 60);
		Assert.All (screws.screw, screw => Assert.True (screw.transform.localScale.x > 1.5f && screw.transform.localEulerAngles.z > 0));
		Assert.All (screws.indicators, hint => Assert.False (hint.activeSelf));
		Assert.Equal (1, Screwopening.i);
		// When the task is done, the drill's Done child is shown and its collider is disabled, so
		// the tool cannot be dragged again.
		Assert.True (Screwopening.oneWorkDone && drill.transform.GetChild (0).gameObject.activeSelf);
		Assert.False (drill.GetComponent<Collider2D> ().enabled);
	}

	[Fact]
	public void TheSecondPanelCountsOnlyOnceBothScrewsAreOutAndShowsTheLongScrewWhileDrilling ()
	{
		Scene.New ();
		Screwopening.i = 0;
		screwOpening2.oneWorkDone2 = false;
		GameObject panel = Scene.Make ("Panel");
		panel.With<AudioSource> ();
		screwOpening2 screws = panel.With<screwOpening2> ();
		screws.screw = Many ("Screw", 2);
		screws.indic = Many ("Hint", 2, -8);
		screws.x = new float[] { 1, 1 };
		screws.y = new float[] { 1, 1 };
		screws.z = new float[2];
		screws.chek = new bool[2];
		screws.longScrew = Scene.Hidden ("Long screw");
		GameObject drill = screws.drill = screws.drill2 = Tool ("Drill", panel);
		// Phases are stepped one at a time so the long screw can be checked while the drill is
		// still held.
		Host.Step (Scene.At (drill.transform.position, TouchPhase.Began));
		Host.Step (Scene.At (new Vector3 (2, 0, 0), TouchPhase.Moved));
		Assert.True (screws.longScrew.activeSelf);
		// Releasing after one move must not finish the task. The long screw hides and the drill
		// returns to x -4.
		Host.Step (Scene.At (new Vector3 (2, 0, 0), TouchPhase.Ended));
		Assert.False (screws.longScrew.activeSelf || screwOpening2.oneWorkDone2);
		Assert.Equal (-4, drill.transform.position.x);
		// A full drag then finishes the panel and counts once.
		Scene.Drag (drill, new Vector3 (2, 0, 0), 60);
		Assert.True (screwOpening2.oneWorkDone2);
		Assert.Equal (1, Screwopening.i);
		Assert.False (drill.GetComponent<Collider2D> ().enabled);
	}

	/// <summary>
	/// Hidden objects start inactive and the rest start active. The statics are zeroed here so that
	/// each test using the picker starts from zero counters.
	/// </summary>
	static ColorPickerOpen Picker ()
	{
		GameObject owner = Scene.Make ("Picker");
		owner.With<Animator> ();
		ColorPickerOpen picker = owner.With<ColorPickerOpen> ();
		picker.bar = Scene.Make ("Bar");
		picker.bar.With<Animator> ();
		picker.cockpit = Scene.Make ("Cockpit animation");
		picker.cockpit.With<Animator> ();
		picker.coordinatesOff = Scene.Make ("Coordinates");
		picker.sliderOn = Scene.Make ("Sliders");
		picker.colorPicker = Scene.Hidden ("Colours");
		picker.indicaotr = Scene.Hidden ("Hint");
		picker.indicaotr2 = Scene.Hidden ("Hint 2");
		picker.sliderindicaotr = Scene.Hidden ("Slider hint");
		Screwopening.i = AppController.count = radioChek.count = radioChek.countnext2 = SliderDragging.slidersCount = 0;
		Screwopening.oneWorkDone = screwOpening2.oneWorkDone2 = false;
		return picker;
	}

	static GameObject Sprite (string name)
	{
		GameObject made = Scene.Make (name);
		made.With<SpriteRenderer> ();
		return made;
	}

	[Fact]
	public void J17_TheColourPickedShowsOnEveryCockpit ()
	{
		Scene.New ();
		ColorPickerOpen picker = Picker ();
		// changer.number is 2, so colours[2] is the sprite expected on every cockpit after the
		// tap.
		Sprite[] colours = { new Sprite (), new Sprite (), new Sprite () };
		GameObject swatch = Scene.Box ("Swatch", 0, 0, picker.colorPicker);
		CockpitColorChanger changer = swatch.With<CockpitColorChanger> ();
		changer.number = 2;
		changer.animation = Scene.Make ("Zoom");
		changer.animation.With<Animator> ();
		Screwopening screws = Scene.Make ("Screws").With<Screwopening> ();
		// The x and y values of 1.6 and the z value of 30 are set so the final assert can see the
		// tap put them back to 1, 1 and 0.
		screws.x = screws.y = new float[] { 1.6f };
		screws.z = new float[] { 30 };
		GameObject cockpit = Sprite ("Cockpit"), preview = Sprite ("Preview"), second = Sprite ("Cockpit 2"), stays = Sprite ("Stay");
		CockpitChange change = preview.With<CockpitChange> ();
		change.cockpits = second.With<cockpitChange2> ().cockpits = stays.With<stay> ().cockpits = colours;
		change.cokcpit = cockpit;
		change.access = screws.gameObject;
		CockpitChange.cchange = 0;
		// The colour picker stays hidden when only oneWorkDone is set. It shows once oneWorkDone2
		// is set as well.
		Screwopening.oneWorkDone = true;
		Host.Step ();
		Assert.False (picker.colorPicker.activeSelf);
		screwOpening2.oneWorkDone2 = true;
		Host.Step ();
		Assert.True (picker.colorPicker.activeSelf);
		// Tapping the swatch hides the picker, clears oneWorkDone, fires "zoomin" and puts
		// colours[2] on the preview and the second cockpit.
		Scene.Tap (swatch);
		Assert.False (picker.colorPicker.activeSelf || Screwopening.oneWorkDone);
		Assert.Contains ("zoomin", changer.animation.GetComponent<Animator> ().triggers);
		Assert.Same (colours [2], preview.GetComponent<SpriteRenderer> ().sprite);
		Assert.Same (colours [2], second.GetComponent<SpriteRenderer> ().sprite);
		// The Beauty message carries the colour to the cockpit and the stay object, which the tap
		// alone did not change.
		preview.SendMessage ("Beauty");
		stays.SendMessage ("Beauty");
		Assert.Same (colours [2], cockpit.GetComponent<SpriteRenderer> ().sprite);
		Assert.Same (colours [2], stays.GetComponent<SpriteRenderer> ().sprite);
		Assert.Equal (new [] { 1f, 1f, 0f }, new [] { screws.x [0], screws.y [0], screws.z [0] });
	}

	[Fact]
	public void J18_DustingBothLayersClearFinishesTheStep ()
	{
		Scene.New ();
		Screwopening.i = 0;
		GameObject cleaning = Scene.Make ("Cleaning");
		cleaning.With<AudioSource> ();
		DustCleaning dust = cleaning.With<DustCleaning> ();
		dust.dust = Scene.Box ("Dust", 2, 0);
		dust.dust2 = Scene.Box ("Dust 2", 2, 0);
		dust.dust.With<SpriteRenderer> ();
		dust.dust2.With<SpriteRenderer> ();
		dust.indic = Many ("Hint", 2, -8);
		GameObject duster = dust.duster = dust.duster2 = Tool ("Duster", cleaning);
		// A drag with an argument of 5 is not enough. Nothing counts and the duster stays usable.
		Scene.Drag (duster, new Vector3 (2, 0, 0), 5);
		Assert.Equal (0, Screwopening.i);
		Assert.True (duster.GetComponent<Collider2D> ().enabled);
		// A further drag with an argument of 20 fades both dust layers to alpha at or below 0,
		// hides the hints, counts once and retires the duster.
		Scene.Drag (duster, new Vector3 (2, 0, 0), 20);
		Assert.True (dust.dust.GetComponent<SpriteRenderer> ().color.a <= 0 && dust.dust2.GetComponent<SpriteRenderer> ().color.a <= 0);
		Assert.False (dust.indic [0].activeSelf || dust.indic [1].activeSelf);
		Assert.Equal (1, Screwopening.i);
		Assert.False (duster.GetComponent<Collider2D> ().enabled);
		Assert.True (duster.transform.GetChild (0).gameObject.activeSelf);
	}

	[Fact]
	public void J19_PlacingTheCoordinatesOpensTheButtons ()
	{
		Scene.New ();
		ColorPickerOpen picker = Picker ();
		coordinatesDraggg.next = 0;
		GameObject table = Scene.Box ("Table", 3, 0);
		// The table starts inactive, so its later active state shows that the pieces were placed.
		table.SetActive (false);
		coordinatesOn open = Scene.Box ("Coordinates button", -7, 3).With<coordinatesOn> ();
		open.indicatorOff = Scene.Make ("Hint");
		open.coordinateson = Scene.Hidden ("Coordinates panel");
		GameObject[] pieces = Many ("Piece", 6, -3);
		// Six pieces are stacked at x -3 with y from -3 to 2. Each one must be dragged to the
		// table at (3, 0).
		for (int i = 0; i < 6; i++) {
			pieces [i].transform.position = new Vector3 (-3, i - 3, 0);
			coordinatesDraggg piece = pieces [i].With<coordinatesDraggg> ();
			piece.tableItem = table;
			piece.indicator = Scene.Make ("Piece hint");
		}
		buttonsOn buttons = Scene.Box ("Buttons button", -7, -3).With<buttonsOn> ();
		buttons.buttons = Scene.Hidden ("Buttons");
		buttons.indicator = Scene.Make ("Buttons hint");
		// Screwopening.i is set to 4 before the tap. The tap is expected to leave it at 3.
		Screwopening.i = 4;
		Scene.Tap (open.gameObject);
		Assert.True (open.coordinateson.activeSelf);
		Assert.Equal (3, Screwopening.i);
		// Once all six pieces are placed, they hide, coordinatesOff hides, and the table and
		// indicaotr2 show. AppController.count stays 0.
		foreach (GameObject piece in pieces)
			Scene.Drag (piece, new Vector3 (3, 0, 0));
		Assert.False (pieces.Any (piece => piece.activeSelf) || picker.coordinatesOff.activeSelf);
		Assert.True (table.activeSelf && picker.indicaotr2.activeSelf);
		Assert.Equal (0, AppController.count);
		Scene.Tap (buttons.gameObject);
		Assert.True (buttons.buttons.activeSelf);
		Assert.Equal (0, coordinatesDraggg.next);
	}

	[Fact]
	public void J20_TheRadioButtonsAndSlidersStartTheFlight ()
	{
		Scene.New ();
		ColorPickerOpen picker = Picker ();
		GameObject radio = Scene.Make ("Radio");
		Scene.Make ("Radio hint", radio);
		Sprite on = new Sprite ();
		// Ten radio buttons sit at y 3 with x from -5 to 4. indPasChek is each button's index, and
		// onbuttton is the sprite expected after a tap.
		radioChek[] buttons = Many ("Radio button", 10).Select ((button, i) => {
			button.transform.position = new Vector3 (i - 5, 3, 0);
			button.With<SpriteRenderer> ();
			Scene.Make ("Light", button).With<SpriteRenderer> ();
			button.With<AudioSource> ();
			radioChek check = button.With<radioChek> ();
			check.radio = radio;
			check.indPasChek = i;
			check.onbuttton = on;
			return check;
		}).ToArray ();
		radio.With<Animator> ();
		slidersOn open = Scene.Box ("Sliders button", -7, -3).With<slidersOn> ();
		open.slider = picker.sliderOn;
		open.sliderIndicator = Scene.Make ("Hint");
		picker.sliderOn.SetActive (false);
		GameObject[] sliders = Many ("Slider", 3, -3);
		for (int i = 0; i < 3; i++) {
			sliders [i].transform.parent = picker.sliderOn.transform;
			sliders [i].transform.position = new Vector3 (-3, i - 1, 0);
			Scene.Make ("Knob", sliders [i]);
			sliders [i].With<AudioSource> ();
			sliders [i].With<SliderDragging> ().endPoint = Scene.Box ("End", 3, i - 1);
		}
		// A second tap on the same button must not count again, so the count stays 1.
		Scene.Tap (buttons [0].gameObject);
		Scene.Tap (buttons [0].gameObject);
		Assert.Equal (1, radioChek.count);
		Assert.Same (on, buttons [0].GetComponent<SpriteRenderer> ().sprite);
		// After the other nine taps, the radio plays "my", the slider hint shows and the count
		// reads 8.
		foreach (radioChek button in buttons.Skip (1))
			Scene.Tap (button.gameObject);
		Assert.Contains ("my", radio.GetComponent<Animator> ().triggers);
		Assert.True (picker.sliderindicaotr.activeSelf);
		Assert.Equal (8, radioChek.count);
		Scene.Tap (open.gameObject);
		Assert.True (picker.sliderOn.activeSelf);
		Assert.Equal (0, radioChek.countnext2);
		// Each slider, at y -1, 0 and 1, is dragged to its own end point at x 3 on the same y.
		foreach (GameObject slider in sliders)
			Scene.Drag (slider, new Vector3 (3, slider.transform.position.y, 0));
		// One step after the sliders, the picker plays "flying" and the cockpit plays "play". The
		// sliders and their hint hide and slidersCount reads 2.
		Host.Step ();
		Assert.Contains ("flying", picker.GetComponent<Animator> ().triggers);
		Assert.Contains ("play", picker.cockpit.GetComponent<Animator> ().triggers);
		Assert.False (picker.sliderOn.activeSelf || picker.sliderindicaotr.activeSelf);
		Assert.Equal (2, SliderDragging.slidersCount);
	}

	[Fact]
	public void J21_ThreeRadarPiecesTurnTheRadarOn ()
	{
		Scene.New ();
		Screwopening.i = RadorOn.radarOn = 0;
		AppController.isDialogue = true;
		GameObject pieces = Scene.Make ("Radar pieces"), screen = Scene.Box ("Screen", 0, 0), radar = Scene.Make ("Radar");
		GameObject lit = Scene.Hidden ("Lit", screen);
		// The radar and the pieces start inactive. The first step runs with them off, and turning
		// the pieces on before the next step makes the pieces object fire "on".
		radar.SetActive (false);
		GameObject[] parts = Many ("Piece", 3);
		foreach (GameObject part in parts) {
			part.transform.parent = pieces.transform;
			part.SetActive (false);
			RadorOn piece = part.With<RadorOn> ();
			piece.radar = radar;
			piece.screen = screen;
		}
		Animator animator = pieces.With<Animator> ();
		Host.Step ();
		foreach (GameObject part in parts)
			part.SetActive (true);
		Host.Step ();
		Assert.Contains ("on", animator.triggers);
		Assert.True (pieces.activeSelf);
		// After 105 frames, the screen collider is off, the pieces hide, isDialogue clears, the
		// lit child and the radar show, and Screwopening.i reads 1.
		Scene.Frames (105);
		Assert.False (screen.GetComponent<Collider2D> ().enabled || pieces.activeSelf || AppController.isDialogue);
		Assert.True (lit.activeSelf && radar.activeSelf);
		Assert.Equal (1, Screwopening.i);
	}

	[Fact]
	public void J22_JoinedWiresGiveWayToTheNextAndTheScannerShowsThem ()
	{
		Scene.New ();
		GameObject first = Scene.Make ("Wire A"), second = Scene.Make ("Wire B"), next = Scene.Hidden ("Next wire");
		// End A, a child of Wire A at x -2, must be dragged onto End B, a child of Wire B at x 2.
		GameObject end = Scene.Box ("End A", -2, 0, first);
		end.With<TrailRenderer> ();
		wireDragging wire = end.With<wireDragging> ();
		wire.wire1 = end;
		wire.wire2 = Scene.Box ("End B", 2, 0, second);
		wire.shownextWire = next;
		wire.indic = Scene.Make ("Hint");
		GameObject fixer = Scene.Make ("Fixing");
		fixer.With<AudioSource> ();
		wireFixing fixing = fixer.With<wireFixing> ();
		fixing.wires = Scene.Box ("Wires", 4, -3);
		fixing.wires.SetActive (false);
		GameObject scanner = fixing.wireScaneer = Tool ("Scanner", fixer);
		SpriteRenderer scannerSprite = scanner.With<SpriteRenderer> ();
		wireTaskopen task = Scene.Make ("Task").With<wireTaskopen> ();
		task.wireRepearing = Scene.Hidden ("Repair");
		// The Open message shows the repair panel and hides the task object itself.
		task.gameObject.SendMessage ("Open");
		Assert.True (task.wireRepearing.activeSelf);
		Assert.False (task.gameObject.activeSelf);
		// Joining the ends hides both wire parents and the hint and shows the next wire.
		Scene.Drag (end, new Vector3 (2, 0, 0));
		Assert.False (first.activeSelf || second.activeSelf || wire.indic.activeSelf);
		Assert.True (next.activeSelf);
		// Holding the scanner over the wires at (4, -3) shows them and hides the scanner sprite.
		// Releasing shows the sprite again.
		Host.Step (Scene.At (scanner.transform.position, TouchPhase.Began));
		Host.Step (Scene.At (new Vector3 (4, -3, 0), TouchPhase.Moved));
		Assert.True (fixing.wires.activeSelf);
		Assert.False (scannerSprite.enabled);
		Host.Step (Scene.At (new Vector3 (4, -3, 0), TouchPhase.Ended));
		Assert.True (scannerSprite.enabled);
	}

	[Fact]
	public void J23_HandlesEventsScaleAndDialogue ()
	{
		Scene.New ();
		GameObject handle = Sprite ("Handle");
		handle.With<BoxCollider2D> ();
		HandlesDown down = handle.With<HandlesDown> ();
		down.handl = new Sprite ();
		down.indic = Scene.Make ("Hint");
		nextANim events = Scene.Make ("Events").With<nextANim> ();
		events.Nextanim = Scene.Hidden ("Next");
		// Four buttons start with their colliders off. EnableBtnCol should turn all of them on,
		// and button 3 alone gets an animator to check for "blinkme".
		events.allColliders = Many ("Button", 4, 5);
		foreach (GameObject button in events.allColliders)
			button.GetComponent<Collider2D> ().enabled = false;
		events.allColliders [3].With<Animator> ();
		Transform grows = Scene.Make ("Scale").With<Scale> ().transform;
		Scene.Tap (handle);
		Assert.Same (down.handl, handle.GetComponent<SpriteRenderer> ().sprite);
		Assert.False (down.indic.activeSelf);
		// After 40 frames the Scale object is at x about 1.3, checked to 2 decimals, with z at 0.
		Scene.Frames (40);
		Assert.Equal (1.3, grows.localScale.x, 2);
		Assert.Equal (0, grows.localScale.z);
		events.gameObject.SendMessage ("PlayNextANim");
		events.gameObject.SendMessage ("EnableBtnCol");
		Assert.True (events.Nextanim.activeSelf && events.allColliders.All (button => button.GetComponent<Collider2D> ().enabled));
		Assert.Contains ("blinkme", events.allColliders [3].GetComponent<Animator> ().triggers);
		// Adding dilogue and stepping once sets AppController.isDialogue.
		Scene.Make ("Dialogue").With<dilogue> ();
		Host.Step ();
		Assert.True (AppController.isDialogue);
	}

	[Fact]
	public void FreeDragsFollowTheFingerAndGoBackOnRelease ()
	{
		Scene.New ();
		SliderDragging.slidersCount = 0;
		GameObject piece = Scene.Box ("Piece", -6, 0), part = Sprite ("Part"), slider = Scene.Box ("Slider", 0, 0);
		coordinatesDraging coordinate = piece.With<coordinatesDraging> ();
		coordinate.coordinate1 = coordinate.coordinate2 = piece;
		part.transform.position = new Vector3 (-3, 0, 0);
		part.With<BoxCollider2D> ();
		part.With<SpriteChange> ();
		Scene.Make ("Knob", slider);
		slider.With<AudioSource> ();
		slider.With<SliderDragging> ().endPoint = Scene.Box ("End", 7, 0);
		GameObject wireEnd = Scene.Box ("Wire end", 3, 0, Scene.Make ("Wire"));
		wireEnd.With<TrailRenderer> ();
		wireDragging wire = wireEnd.With<wireDragging> ();
		wire.wire1 = wireEnd;
		wire.wire2 = Scene.Box ("Other end", 3, -4, Scene.Make ("Other wire"));
		// Each draggable is moved by (1, 2). While held, it follows the finger in x to 3 decimals.
		// On release it must be back exactly where it started.
		foreach (GameObject dragged in new [] { piece, part, slider, wireEnd }) {
			Vector3 start = dragged.transform.position;
			Host.Step (Scene.At (start, TouchPhase.Began));
			Host.Step (Scene.At (start + new Vector3 (1, 2, 0), TouchPhase.Moved));
			Assert.Equal (start.x + 1, dragged.transform.position.x, 3);
			// This check only bites for part, whose sprite must be hidden while it is held and
			// shown again afterwards.
			Assert.False (dragged == part && part.GetComponent<SpriteRenderer> ().enabled);
			Host.Step (Scene.At (start + new Vector3 (1, 2, 0), TouchPhase.Ended));
			Assert.Equal (start, dragged.transform.position);
		}
		Assert.True (part.GetComponent<SpriteRenderer> ().enabled);
		// The slider is released short of its end at x 7, so slidersCount stays 0.
		Assert.Equal (0, SliderDragging.slidersCount);
	}
}
