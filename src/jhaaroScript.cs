using UnityEngine;

/// <summary>
/// Broom that fades the sand while dragged over it; the sand's colour is kept in a static field
/// for handler2 to check.
/// </summary>
public class jhaaroScript : MonoBehaviour {

	Vector2 offset;
	bool detected;
	Vector3 initialPosition;

	public GameObject sand;
	SpriteRenderer sandSprite;
	public static Color sandkhatam;

	void Awake () {
		initialPosition = transform.localPosition;
		sandSprite = sand.GetComponent<SpriteRenderer> ();
		sandkhatam = sandSprite.color;
	}

	// Update is called once per frame
	void Update () {
		if (Utility.isTouched () && !AppController.isDialogue)
		{
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Began && GetComponent<Collider2D> () == Physics2D.OverlapPoint (Utility.getPositionVector2 ()))
			{
				detected = true;
				offset = new Vector2 (transform.position.x - Utility.getPositionVector2 ().x, transform.position.y - Utility.getPositionVector2 ().y);
			}
			if (detected)
			{
				// The sand loses 0.05 alpha per frame of contact while above zero.
				if (GetComponent<Collider2D> ().bounds.Intersects (sand.GetComponent<Collider2D> ().bounds))
				{
					if (sandkhatam.a > 0)
						sandkhatam.a -= 0.05f;
					sandSprite.color = sandkhatam;
				}
				transform.position = new Vector3 (Utility.getPositionVector2 ().x + offset.x, Utility.getPositionVector2 ().y + offset.y, transform.position.z);
			}
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended && detected)
			{
				detected = false;
				transform.localPosition = initialPosition;
			}
		}
	}
}
