/*
 * While wireScaneer overlaps wires, MessageReceived starts the audio if music is on and it is not
 * already playing. It then shows wires and hides the scanner's sprite. MessageReceived2 shows the
 * sprite again.
 */
using UnityEngine;

public class wireFixing : MonoBehaviour {
	public GameObject wireScaneer;
	public GameObject wires;
	SpriteRenderer sprite;
	// Use this for initialization
	void Start () {
		sprite = wireScaneer.GetComponent<SpriteRenderer> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MessageReceived ()
	{
		if (wireScaneer.GetComponent<Collider2D> ().bounds.Intersects (wires.GetComponent<Collider2D> ().bounds)) {
			if(AppController.isMusic)
			{
				if(!GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().Play();
				}
			}
			wires.SetActive (true);
			// Only the sprite is hidden, so the scanner's collider stays in place for later
			// overlap checks.
			wireScaneer.transform.GetComponent<SpriteRenderer>().enabled=false;
						
		}
	}

	public void MessageReceived2 ()
	{
		wireScaneer.transform.GetComponent<SpriteRenderer>().enabled=true;
		
	}
}
