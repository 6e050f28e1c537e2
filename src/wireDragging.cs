using UnityEngine;

public class wireDragging : MonoBehaviour {
	private bool detected = false; //to store logic of touch

	Vector2 offset; //to  store offset

	Vector3 initialPosition, initialScale; // for storing the initial positon and scale of rod object on screen while returning it from last touched point.
	public GameObject wire1;
	public GameObject wire2;
	public GameObject shownextWire;
	public GameObject indic;

	void Awake()
	{
		initialPosition = transform.position; // for storing initial position
		initialScale = transform.localScale; // for storing initial scale

	}

	/// <summary>
	/// This re-records only the return position. The scale still comes from Awake.
	/// </summary>
	public void CallInitialPosition()
	{
		initialPosition = transform.position;
	}

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {


		if (Utility.isTouched()) {

			// A drag starts only on a touch that begins on this collider, and only if OverlapPoint
			// returns this collider.
			if (Utility.getTouched_Phase2D(0)==TouchPhase.Began&&GetComponent<Collider2D>() == Physics2D.OverlapPoint (Utility.getPositionVector2())) { 
				// The trail moves to the "Dialogue" layer while dragging and is not reset on
				// release.
				gameObject.GetComponent<TrailRenderer>().sortingLayerName = "Dialogue";
				detected = true;
				// The offset keeps the grab point under the finger. An object at (2,1) touched at
				// (1.5,1) keeps an offset of (0.5,0).
				offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y); 
			}
			if (detected) {
				// This is checked every frame while dragging. Overlapping wires hide both parents
				// and show the next wire.
				if(wire1.GetComponent<Collider2D>().bounds.Intersects(wire2.GetComponent<Collider2D>().bounds)){
					indic.SetActive (false);
					shownextWire.SetActive(true);
					wire1.transform.parent.gameObject.SetActive(false);
					wire2.transform.parent.gameObject.SetActive(false);
				}
				transform.position = new Vector3(Utility.getPositionVector2().x+offset.x,Utility.getPositionVector2().y+offset.y,transform.position.z); //setting position of rod object while dragging

			}
			if (Utility.getTouched_Phase2D(0)==TouchPhase.Ended&&detected) { // Ended means when the touch is released
				detected = false; // logic changed form true to false
				transform.position = initialPosition; //to return to original position after relieving the touch
				transform.localScale = initialScale; //to return to original scale after relieving the touch
			}
		}
	}

}
