/*
 * On a click, adds 200 to the score, clears the shared completion flags and the dialogue flag,
 * then loads scene 9.
 */
using UnityEngine;

public class resettttt : MonoBehaviour
{

	void Start()
	{

	}

	void Update()
	{
		if (Utility.isClicked_2D(GetComponent<Collider2D>())) {
			AppController.SetScore(200);
			Dragggg.isDrillingComplete = false;

			airDragging.done = false;
			jhaaroDrag.end2 = false;
			PetrolFilled.filled = false;
			AppController.isDialogue = false;
			
			Application.LoadLevel (9);
		}
	}
}
