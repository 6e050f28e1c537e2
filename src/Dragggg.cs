using UnityEngine;

/// <summary>
/// Drags a cockpit tool. While it is dragged the target gets MessageReceived every frame, and on
/// release MessageReceived2, as the tool goes back to its start.
/// </summary>
public class Dragggg : MonoBehaviour {

	public GameObject target;
	public static bool isDrillingComplete = false;
	bool detected;
	Vector2 offset;
	Vector3 initialPosition;

	void Awake () {
		initialPosition = transform.position;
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
				transform.position = new Vector3 (Utility.getPositionVector2 ().x + offset.x, Utility.getPositionVector2 ().y + offset.y, transform.position.z);
				target.SendMessage ("MessageReceived");
			}
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended && detected)
			{
				detected = false;
				target.SendMessage ("MessageReceived2");
				transform.position = initialPosition;
			}
		}
	}
}
