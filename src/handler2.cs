/*
 * Waits until every cleaning alpha read here is at 0.3 or below, then fires "go" once on the
 * mover's Animator. Nnextpart sets the static chek flag, which makes the next Update fire "move"
 * and clear it.
 */
using UnityEngine;

public class handler2 : MonoBehaviour {

	public GameObject mover;
	Animator anim;
	public static bool chek=false;
	bool chek2;
	int cheker;
	// Use this for initialization
	void Start () {
		anim = mover.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (chek) {
			anim.SetTrigger("move");
			chek=false;
		}
		if (jhaaroScript.sandkhatam.a <= 0.3f && vaccumCleaner.bd.a<=0.3f && vaccumCleaner.wbkhatam.a<=0.3f && vaccumCleaner.wbkhatam2.a<=0.3f && dusterScript.dustkhatam.a<=0.3f && dusterScript.dustkhatam2.a<=0.3f && dusterScript.dustkhatam3.a<=0.3f && dusterScript.waterkhatam.a<=0.3f && dusterScript.waterkhatam2.a<=0.3f) 
		{
			// Counts frames that meet the condition, not necessarily in a row, because cheker is
			// not reset when they fail. chek2 limits "go" to once per instance.
			cheker++;
			if(cheker >= 100 && !chek2)
			{
				chek2=true;
				anim.SetTrigger("go");
				cheker=0;
			}
				
		}
	
	}

	void Nnextpart()
	{
		chek = true;
	}

	void ShuruSound()
	{
		if (AppController.isMusic) {

						if (!GetComponent <AudioSource> ().isPlaying)
								GetComponent <AudioSource> ().Play ();
				}
	}

}
