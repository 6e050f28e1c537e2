/*
 * Drags an object under touch 0, keeping the offset between finger and object. When the touch
 * ends, it returns the object to its starting position and scale.
 */
using UnityEngine;

public class coordinatesDraging : MonoBehaviour {

	private bool detected;
	private Vector2 offset;
	private Vector3 initialPosition,initialScale;
	public GameObject coordinate1,coordinate2;
	
	void Awake()
	{
		initialPosition = transform.position;
		initialScale = transform.localScale;
	}
	/// <summary>
	/// Call this after repositioning the object to make that spot the snap-back point; the scale
	/// saved in Awake is kept.
	/// </summary>
	public void CallInitialPosition ()
	{
		initialPosition = transform.position;
	}
	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isTouched())
		{
			
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Began) {
						if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()))
						{
							detected = true;
							offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
						}
						
				}
				if (detected) {
						if(coordinate1.GetComponent<Collider2D>().bounds.Intersects(coordinate2.GetComponent<Collider2D>().bounds))
						{
						}
								// The object follows the finger on every touched frame while
								// detected, including the frame the touch ends, just before the
								// reset below.
								transform.position = new Vector3 (Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
						}
							
							if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected) {
								detected = false;
								transform.position = initialPosition;
								transform.localScale = initialScale;
							}
		}
			
			
		}
	
}
