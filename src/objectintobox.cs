using UnityEngine;

/// <summary>
/// Drags an object into the box; a drop on the box counts it and hides the object, any other drop
/// sends it back.
/// </summary>
public class objectintobox : MonoBehaviour
{
	public GameObject box;
	bool detected;
	Vector2 offset;
	Vector3 initialPosition;
	/// <summary>
	/// Static count shared by all objects; handler waits for 10.
	/// </summary>
	public static int counter = 0;

	void Awake()
	{
		initialPosition = transform.position;
	}

	// Update is called once per frame
	void Update()
	{
		if (Utility.isTouched() && !AppController.isDialogue)
		{
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()))
			{
				detected = true;
				offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
			}
			if (detected)
			{
				transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
			}
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected)
			{
				detected = false;
				if (GetComponent<Collider2D>().bounds.Intersects(box.GetComponent<Collider2D>().bounds))
				{
					counter++;
					gameObject.SetActive(false);
				}
				transform.position = initialPosition;
			}
		}
	}
}
