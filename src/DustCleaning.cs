/*
 * Fades two dust sprites while the duster's collider overlaps them, with a sound. MessageReceived
 * does the fading, one step per call. MessageReceived2 checks for completion: once both dusts are
 * fully transparent, it disables the second duster's collider, shows its child and adds one to the
 * shared Screwopening.i task counter. Update hides each dust's indicator once its alpha reaches
 * zero.
 */
using UnityEngine;

public class DustCleaning : MonoBehaviour {

	public GameObject duster, dust,dust2;
	
	SpriteRenderer sprite1,sprite2;
	Color dustKhatam,dustKhatam2;
	public GameObject duster2;
	public GameObject[] indic;
	// Use this for initialization
	void Start () {
	
	}

	void Awake()
	{
		sprite1 = dust.GetComponent<SpriteRenderer>();
		sprite2 = dust2.GetComponent<SpriteRenderer>();
		// These are working copies of each dust colour; only their alpha is lowered and then
		// written back to the renderer.
		dustKhatam = new Color(sprite1.color.r,sprite1.color.g,sprite1.color.b,sprite1.color.a);
		dustKhatam2 = new Color(sprite2.color.r,sprite2.color.g,sprite2.color.b,sprite2.color.a);
	}
	// Update is called once per frame
	void Update () {
		if(dustKhatam.a <= 0)
		{
			indic[0].SetActive(false);
		}
		if(dustKhatam2.a <= 0)
		{
			indic[1].SetActive(false);
		}
	}

  public	void MessageReceived()
	{

		if (duster.GetComponent<Collider2D>().bounds.Intersects(dust.GetComponent<Collider2D>().bounds )) {
			if(AppController.isMusic)
			{
				if(GetComponent<AudioSource>().isPlaying ==false)
					GetComponent<AudioSource>().Play();
			}
				if (dustKhatam.a > 0) {
					// Each overlapping call removes 0.05 alpha, so dust that starts fully opaque
					// at alpha 1 needs about 20 calls; it stops once alpha is zero or below.
					dustKhatam.a -= 0.05f;
										
				}
			sprite1.color = dustKhatam;		//		alpha ki changing refrece sprite compnt ka color pr change hoya...

		}
		if (duster.GetComponent<Collider2D>().bounds.Intersects(dust2.GetComponent<Collider2D>().bounds )) 
		{
			if(AppController.isMusic)
			{
				if(GetComponent<AudioSource>().isPlaying ==false)
					GetComponent<AudioSource>().Play();
			}
			if (dustKhatam2.a > 0) {
				dustKhatam2.a -= 0.05f;
				
			}
			sprite2.color = dustKhatam2;		//		alpha ki changing refrece sprite compnt ka color pr change hoya...
		}
	}
	public void MessageReceived2()
	{
		GetComponent<AudioSource>().Stop();

		// The completion check reads the renderers' alphas, so both dusts must have been written
		// fully transparent by MessageReceived first.
		if (sprite1.color.a <=0) 
		{
			if (sprite2.color.a <= 0) 
			{ 
				duster2.transform.GetComponent<Collider2D> ().enabled = false;
				duster2.transform.GetChild (0).gameObject.SetActive (true);
				Screwopening.i++;
			
			}
		}
	}
}
