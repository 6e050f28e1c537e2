/*
 * Lets an item be dragged by touch and dropped into the bin. A touch that begins on its collider
 * picks it up, and it follows the finger while held. If it is released over the bin's collider,
 * the static cunter shared by every dustbin goes up, the bin's Animator gets "dance" and the item
 * is deactivated. handler waits for cunter to reach 7 and resets it, as Scenehandler does on
 * Escape.
 */
using UnityEngine;

public class dustbin : MonoBehaviour
{
	public GameObject bin;
	Animator anim;
	bool detected;
    Vector2 offset;
	Vector3 initialPosition;
	Vector3 initialScale;
	public GameObject indic;
    public static int cunter=0;
	// Use this for initialization
	void Awake()
	{
		// This is a world position because the release restores transform.position.
		initialPosition = transform.position;
		initialScale = transform.localScale;
		anim = bin.GetComponent<Animator> ();
	}
		public void CallInitialPosition()
	{
		initialPosition = transform.position;
	}
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
    {
        if (Utility.isTouched() && !AppController.isDialogue)
        {
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began)
                if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()))
            {
                indic.SetActive(true);
                detected = true;
                    // The grab point stays under the finger: an item at (2, 1) touched at (1.5, 1)
                    // gets offset (0.5, 0).
                    offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);

            }

            if (detected == true)
            {
				gameObject.GetComponent<Renderer>().sortingLayerName = "Background";
				gameObject.GetComponent<Renderer>().sortingOrder = 8;
                transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
            }
            

            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
            {
                if (detected == true)
                {
					indic.SetActive(false);
					if(gameObject.GetComponent<Collider2D>().bounds.Intersects(bin.GetComponent<Collider2D>().bounds))
					{
						cunter++;
						anim.SetTrigger("dance");
						gameObject.SetActive(false);
					}
                    detected = false;
					gameObject.GetComponent<Renderer>().sortingLayerName = "Default";
					gameObject.GetComponent<Renderer>().sortingOrder = 2;
                    // This still runs after SetActive(false), so a re-enabled item is back at its
                    // start.
                    transform.position = initialPosition;
                    transform.localScale = initialScale;
                }
            }
        }

    }
}
