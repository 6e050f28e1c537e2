using UnityEngine;

/// <summary>
/// Vacuum cleaner that fades its dust and two water spots while dragged over them; their colours
/// are kept in static fields for handler2 to check.
/// </summary>
public class vaccumCleaner : MonoBehaviour {

	Vector2 offset;
	bool detected;
	Vector3 initialPosition;

	public GameObject dust;
	public GameObject water;
	public GameObject water2;
	public static Color bd, wbkhatam, wbkhatam2;

	void Awake () {
		initialPosition = transform.localPosition;
		bd = dust.GetComponent<SpriteRenderer> ().color;
		wbkhatam = water.GetComponent<SpriteRenderer> ().color;
		wbkhatam2 = water2.GetComponent<SpriteRenderer> ().color;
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
				Clean (dust, ref bd);
				Clean (water, ref wbkhatam);
				Clean (water2, ref wbkhatam2);
				transform.position = new Vector3 (Utility.getPositionVector2 ().x + offset.x, Utility.getPositionVector2 ().y + offset.y, transform.position.z);
			}
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended && detected)
			{
				detected = false;
				transform.localPosition = initialPosition;
			}
		}
	}

	// A spot it overlaps loses 0.05 alpha per frame while above zero.
	void Clean (GameObject spot, ref Color khatam) {
		if (GetComponent<Collider2D> ().bounds.Intersects (spot.GetComponent<Collider2D> ().bounds))
		{
			if (khatam.a > 0)
				khatam.a -= 0.05f;
			spot.GetComponent<SpriteRenderer> ().color = khatam;
		}
	}
}
