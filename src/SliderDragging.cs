/*
 * Lets a slider be dragged sideways by touch. When its collider meets the endPoint collider, it
 * hides itself and its child, shows endPoint, and adds one to the static slidersCount that
 * ColorPickerOpen waits for. Releasing the touch earlier snaps it back to its saved position and
 * scale.
 */
using UnityEngine;

public class SliderDragging : MonoBehaviour {

	private bool detected;
	private Vector2 offset;
	private Vector3 initialPosition,initialScale;
	public GameObject endPoint;
	public static  int slidersCount = 0;

	
	void Awake()
	{
		initialPosition = transform.position;
		initialScale = transform.localScale;
	}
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
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Began) 
					{
							if(GetComponent<Collider2D>()== Physics2D.OverlapPoint(Utility.getPositionVector2()))
							{
								if(AppController.isMusic)
								{
									GetComponent<AudioSource>().Play();
								}
								detected = true;
								// Only the x part is used as an offset; the y part holds the
								// slider's y, which is never read because the drag keeps y fixed.
								offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y);
							}
					}
						// The overlap is tested before this frame's move, so reaching endPoint is
						// seen one frame later.
						if (detected) {
						if(gameObject.GetComponent<Collider2D>().bounds.Intersects(endPoint.GetComponent<Collider2D>().bounds))
						{

							gameObject.SetActive(false);
							gameObject.transform.GetChild(0).gameObject.SetActive(false);
							endPoint.SetActive(true);
							slidersCount++;
						}
								transform.position = new Vector3 (Utility.getPositionVector2().x + offset.x, transform.position.y, transform.position.z);
							}
							
							if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected) {
								detected = false;
								transform.position = initialPosition;
								transform.localScale = initialScale;
							}
		}
			
			
		}
	
}
