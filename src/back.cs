using UnityEngine;

/// <summary>
/// Leaves for scene 3 and first clears every static counter, which would otherwise carry over into
/// the next play.
/// </summary>
public class back : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D(GetComponent<Collider2D>())) {
			AppController.count = 0;
			screwOpening2.oneWorkDone2 = false;
			Screwopening.oneWorkDone = false;
			Screwopening.i = 0;
			radioChek.count = 0;
			radioChek.countnext2 = 0;
			SliderDragging.slidersCount = 0;
			RadorOn.radarOn = 0;
			
			Application.LoadLevel (3);
		}
	}
}
