/*
 * Makes a coordinate piece draggable by touch. Once it is moved onto the tableItem collider, it
 * adds one to AppController.count and the static next, hides its indicator and deactivates itself.
 * Releasing or cancelling elsewhere returns it to the position saved in Awake. ColorPickerOpen and
 * buttonsOn read those counters.
 */
using UnityEngine;

public class coordinatesDraggg : MonoBehaviour {

	private Color alpha;
	private Vector2 offset;
	private SpriteRenderer tableItemSpriteRenderer;
	public GameObject tableItem;
	private Vector3 initialPosition;
	private bool insideTableItem, detected;
	public GameObject obj;
	public static int next;
	public GameObject indicator;
	private Animator anim;
	private SpriteRenderer bartanspriterenderer;
	void Awake()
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
			Vector2 touchPosition = Utility.getPositionVector2();
				// A drag starts only on a touch that begins over this collider while no drag is
				// already running.
				if (Utility.getTouched_Phase2D (0) == TouchPhase.Began && !detected && (GetComponent<Collider2D> () == Physics2D.OverlapPoint (touchPosition))) {
						detected = true;
						offset = new Vector2 (transform.position.x - touchPosition.x, transform.position.y - touchPosition.y);
						}
			
						// tableItem is shown only once the piece actually moves, so a simple tap
						// does not reveal the target.
						if (Utility.getTouched_Phase2D(0) == TouchPhase.Moved && detected) {
							tableItem.SetActive(true);
						
								transform.position = new Vector3 (touchPosition.x + offset.x, touchPosition.y + offset.y, transform.position.z);
								
								if (gameObject.GetComponent<Collider2D> ().bounds.Intersects (tableItem.GetComponent<Collider2D> ().bounds)) {
								AppController.count++;
									indicator.SetActive(false);
									next++;
									insideTableItem = true;
									// Deactivating stops Update, so each piece is counted once;
									// six placements reach the count of 6 that ColorPickerOpen
									// waits for.
									gameObject.SetActive(false);
								}
								}
						if (Utility.getTouched_Phase2D(0) == TouchPhase.Stationary)
                       {
					}
				    if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended || Utility.getTouched_Phase2D(0) == TouchPhase.Canceled)
                      {
							detected = false;
							transform.position = initialPosition;
						
						
					}
			}
		}
}
