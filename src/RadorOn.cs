/*
 * Each enable adds one to the static radarOn. Once it reaches three, the parent animator is turned
 * on, and after more than two seconds have passed the scene disables the screen collider, shows
 * its child, activates radar, adds one to Screwopening.i and hides the parent.
 */
using UnityEngine;

public class RadorOn : MonoBehaviour {
	
	public GameObject radar;
	private float startTimer;
	private Animator anim;
	public GameObject screen;
	public static int  radarOn= 0;
	// Use this for initialization
	void Start () {
		anim = gameObject.transform.parent.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		
		if(radarOn >= 3)
		{
			anim.SetTrigger("on");
			if(startTimer > 2)
			{
				AppController.isDialogue = false;
				screen.transform.GetComponent<Collider2D>().enabled = false;
				
				screen.transform.GetChild(0).gameObject.SetActive(true);
				gameObject.transform.parent.gameObject.SetActive(false);
				Screwopening.i++;
				radar.SetActive(true);
				
			}
			startTimer += Time.deltaTime;
		}
		
	}
	void OnEnable()
	{
		
		radarOn++;
		
	}
}
