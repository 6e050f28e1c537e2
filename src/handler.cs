using UnityEngine;

/// <summary>
/// Plays the box and bin "out" animations once 10 objects are boxed and 7 rubbish pieces binned.
/// </summary>
public class handler : MonoBehaviour {

	public GameObject box;
	public GameObject bin;
	Animator anim;
	Animator anim2;

	// Use this for initialization
	void Start () {
		anim = box.GetComponent<Animator>();
		anim2 = bin.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {

		if (objectintobox.counter >= 10 && dustbin.cunter>=7) {
		
			// Counters are reset first so the triggers fire only once.
			objectintobox.counter=0;
			dustbin.cunter=0;
			anim.SetTrigger("out");
			anim2.SetTrigger("out");

		}
	
	}



}
