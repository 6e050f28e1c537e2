using UnityEngine;

public class buttonsOn : MonoBehaviour {

	public GameObject buttons, indicator;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Opens the button panel only after five coordinate pieces have been placed; next is then
		// cleared.
		if (Utility.isClicked_2D (GetComponent<Collider2D>()) && coordinatesDraggg.next >= 5) {
			buttons.SetActive(true);
			indicator.SetActive(false);
			coordinatesDraggg.next = 0;
		
	}
}
}
