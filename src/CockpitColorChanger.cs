/*
 * On a click, stores this button's number as the cockpit sprite index, clears the dialogue flag
 * and Screwopening.oneWorkDone, hides the parent panel and fires zoomin.
 */
using UnityEngine;

public class CockpitColorChanger : MonoBehaviour {

	public int number;
	public GameObject animation;
	private Animator anim;
	void Start () {
		anim = animation.GetComponent<Animator>();
	}
	void Update () {

		if(Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			AppController.isDialogue = false;
			gameObject.transform.parent.gameObject.SetActive(false);
			CockpitChange.cchange = number;
			Screwopening.oneWorkDone = false;
			anim.SetTrigger("zoomin");
		}
	}
}
