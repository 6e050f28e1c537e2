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
	/// cockpitChange2.cchange must be a valid index into cockpits.
	/// </summary>
	void Beauty ()
	{
		image.sprite = cockpits [cockpitChange2.cchange];
	}
}
