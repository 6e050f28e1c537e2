/*
 * Lets the player drag a bag sprite by touch and drop it on the scanner. A bag whose index is
 * flagged in scanner.isbombOn does not move when grabbed: it plays its audio, shows the isDialogue
 * object, disables the animationStoped animator and clears doIt. When the touch ends, a bag
 * dropped over the scanner is hidden and counted in AppController.luggageCount, and every bag
 * snaps back to its recorded position and scale.
 */
using UnityEngine;


public class boxDrag : MonoBehaviour {
	public static bool doIt = false;
	bool detected;
	Vector2 offset;
	Vector3 initialPosition, initialScale;
	SpriteRenderer image;

	public GameObject scanners, animationStoped, isDialogue;
	public int bagNo;
	private Animator anim;
	private int count;
	public AudioClip itemPicked;

	void Awake(){
		initialPosition = transform.localPosition;
		initialScale = transform.localScale;
		anim = animationStoped.GetComponent<Animator>();
	}
		
	/// <summary>
	/// Re-records the current local position as the snap-back point and caches the sprite renderer.
	/// </summary>
	public void CallInitialPosition(){
		initialPosition = transform.localPosition;
		image = gameObject.GetComponent<SpriteRenderer>();

	}

	void Start () {

	}

	void Update () {
		if(Utility.isTouched() && !AppController.isDialogue)
		{	
		// Drag starts only on a touch beginning over this collider while the bag is shown; offset
		// keeps the grab point under the finger.
		if(Utility.getTouched_Phase2D(0)==TouchPhase.Began && GetComponent<SpriteRenderer>().enabled && GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()))
			{
				detected = true;
				// For example, with the bag at (2, 1) and the touch at (1.5, 0.5), the offset is
				// (0.5, 0.5), so a touch at (3, 3) moves the bag to (3.5, 3.5).
				offset = new Vector2(this.transform.position.x-Utility.getPositionVector2().x,this.transform.position.y-Utility.getPositionVector2().y);

			}
		if(detected)
			{

			gameObject.GetComponent<Renderer>().sortingLayerName = "Background";
			gameObject.GetComponent<Renderer>().sortingOrder = 12;
			if(scanner.isbombOn[bagNo])
				{
					// detected stays true until the touch ends, so without the isPlaying check the
					// clip would restart every frame.
					if(AppController.isMusic && !GetComponent<AudioSource>().isPlaying)
						GetComponent<AudioSource>().Play();
					isDialogue.SetActive(true);
					anim.enabled = false;
					doIt = false;
				}
				else
				{
					this.transform.position = new Vector3(Utility.getPositionVector2().x + offset.x,Utility.getPositionVector2().y+offset.y,this.transform.position.z);
				}
			}
		if((Utility.getTouched_Phase2D(0)==TouchPhase.Ended) && detected)
		{
			gameObject.GetComponent<Renderer>().sortingLayerName = "Background";
			gameObject.GetComponent<Renderer>().sortingOrder = 0;
			detected = false;
				// Uses the bounding-box overlap of the two colliders, not their exact shapes.
				if(gameObject.GetComponent<Collider2D>().bounds.Intersects(scanners.GetComponent<Collider2D>().bounds)){
					if(AppController.isMusic)
						GetComponent<AudioSource>().PlayOneShot(itemPicked);
					transform.gameObject.GetComponent<SpriteRenderer>().enabled = false;
					transform.localPosition = initialPosition;
					AppController.luggageCount += 1;
					count += 1;
				}
			gameObject.GetComponent<Renderer>().sortingLayerName = "Background";
			gameObject.GetComponent<Renderer>().sortingOrder = 0;
			// Runs on every release, so a bag dropped anywhere else returns to its start.
			this.transform.localPosition = initialPosition;
			this.transform.localScale = initialScale;
		}
	}
	}
}
