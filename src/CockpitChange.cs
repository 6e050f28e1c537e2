/*
 * Shows the cockpit sprite picked by the shared static index cchange, which CockpitColorChanger
 * sets on click, so cchange must stay inside the cockpits array.
 */
using UnityEngine;

public class CockpitChange : MonoBehaviour {

	private SpriteRenderer image,image2;
	public Sprite[] cockpits;
	private CockpitColorChanger changer;
	public static int cchange;
	public GameObject cokcpit;
	private Screwopening open;
	public GameObject access;

	// Use this for initialization
	void Start () {
		image2 = gameObject.GetComponent<SpriteRenderer>();
		image =cokcpit.GetComponent<SpriteRenderer>();
		open = access.GetComponent<Screwopening>();
	}
	
	// Update is called once per frame
	void Update () {
	
			image2.sprite = cockpits[cchange];
	}
	void Beauty ()
	{
		// Resets the Screwopening arrays, with every x and y scale set to 1 and every z angle to
		// 0, before the chosen sprite is copied to the cokcpit renderer.
		for(int j=0; j<open.x.Length; j++)
		{
			open.x[j]=1;
		}
		for(int j=0; j<open.y.Length; j++)
		{
			open.y[j]=1;
		}
		for(int j=0; j<open.z.Length; j++)
		{
			open.z[j]=0;
		}
		image.sprite = cockpits[cchange];
	}
}
