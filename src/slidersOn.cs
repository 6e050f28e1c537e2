using UnityEngine;

public class slidersOn : MonoBehaviour {

	public GameObject slider;
	public GameObject sliderIndicator;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// At least 9 counts are needed. Resetting the counter to 0 means a new batch is required
		// before this fires again.
		if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && radioChek.countnext2 >= 9) {
			slider.SetActive(true);
			sliderIndicator.SetActive(false);
			radioChek.countnext2 =0;
		}
	}
}
