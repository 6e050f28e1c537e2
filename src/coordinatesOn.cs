using UnityEngine;

public class coordinatesOn : MonoBehaviour {

	public GameObject indicatorOff, coordinateson;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			// Needs i >= 4 and no open dialogue; decrementing i stops it from firing again.
			if (Utility.isClicked_2D (GetComponent<Collider2D>()) && !AppController.isDialogue && Screwopening.i>=4) {

			indicatorOff.SetActive(false);
			coordinateson.SetActive(true);
			Screwopening.i--;
		}
	}
}
