using UnityEngine;

/// <summary>
/// Shows the cockpit colour picked in CockpitChange.cchange every frame.
/// </summary>
public class cockpitChange2 : MonoBehaviour {

	private SpriteRenderer image;
	public Sprite[] cockpits;
	private CockpitColorChanger changer;
	public static int cchange;
	// Use this for initialization
	void Start () {
		image = gameObject.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
	
		image.sprite = cockpits[CockpitChange.cchange];

	}
}
