using UnityEngine;

public class stay : MonoBehaviour {
	public Sprite [] cockpits;
	SpriteRenderer image;
	// Use this for initialization
	void Start () {
		image = gameObject.GetComponent<SpriteRenderer> ();
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// CockpitChange.cchange, the picked colour, must be a valid index into cockpits.
	/// </summary>
	void Beauty ()
	{
		image.sprite = cockpits [CockpitChange.cchange];
	}
}
