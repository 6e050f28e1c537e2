/*
 * Clicking this collider hides its parent object, sets boxDrag.doIt and activates gameStart.
 */
using UnityEngine;

public class playgame : MonoBehaviour {
	public GameObject gameStart;

	void Start () {
	
	}
	
	void Update () {
		if(Utility.isClicked_2D(GetComponent<Collider2D>())){
			gameObject.transform.parent.gameObject.SetActive(false);
			boxDrag.doIt = true;
			gameStart.SetActive (true);
		}
	}
}
