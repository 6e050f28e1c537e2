/*
 * Makes a sprite draggable by touch, for dropping onto its matching target foundl. On release over
 * the target's collider, it plays a sound if music is on, hides the target's sprite, deactivates
 * itself and increments the shared count. Otherwise it snaps back to its start position and scale.
 * Dragging is ignored while AppController.isDialogue is set.
 */
using UnityEngine;

public class itemsDrags : MonoBehaviour {
    bool detected = false;// this is a flag represents if the touch detector to the objectss
    Vector2 offset;
    Vector3 initialPosition;
    Vector3 initialScale;
	public GameObject foundl;
	private SpriteRenderer image;
	private SpriteRenderer imageTaget;
    
     /// <summary>
     /// Shared by every item in the scene. ScenHandler reads it to advance the cats, and both
     /// ScenHandler and LFend reset it to 0 before loading another scene.
     /// </summary>
     public static int count = 0;

    // Use this for initialization
    void Awake ()
    {
        initialPosition = transform.position;
        initialScale = transform.localScale;
		imageTaget = foundl.GetComponent<SpriteRenderer>();
    }

    public void CallInitialPosition()
    {
      initialPosition = transform.position;
      image = gameObject.GetComponent<SpriteRenderer>();
    }
    // Use this for initialization
    void Start () 
    {
   
    }

	public GameObject audioListener ;
    
    // Update is called once per frame
    void Update () 
    {
        if (Utility.isTouched() == true && AppController.isDialogue == false)
        {

            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()))
            {
              detected = true;
              // Keeps the grab point, so the item does not jump to the finger. Example: an item at
              // (1,2) touched at (1.5,2.5) gets offset (-0.5,-0.5), and it then follows the touch
              // at that fixed distance.
              offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
            }

            if (detected == true)
			      {
				      if (gameObject.transform.childCount > 0)
				      {
					      gameObject.transform.GetChild(0).gameObject.SetActive(false);
				      }
              // While dragged it gets sortingOrder 8, which is raised above the 6 it returns to on
              // release.
              gameObject.GetComponent<Renderer>().sortingLayerName = "Background";
              gameObject.GetComponent<Renderer>().sortingOrder = 8;
              
              transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
            }

            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected == true)
            {
                if (gameObject.GetComponent<Collider2D>().bounds.Intersects(foundl.GetComponent<Collider2D>().bounds))
				        {
				          
				          if (AppController.isMusic) 
				          {
					          audioListener.GetComponent<AudioSource>().Play();
				          }
                  imageTaget.enabled = false;
                  gameObject.SetActive(false);
                  count ++;
                } 
                // This reset runs on every release, including a successful drop, so a deactivated
                // item keeps its start position and scale.
                detected = false;   
                gameObject.GetComponent<Renderer>().sortingLayerName = "Background";
                gameObject.GetComponent<Renderer>().sortingOrder = 6;
                    transform.position = initialPosition;
                transform.localScale = initialScale;
            }
        }
    }
}
