/*
 * Polls shared static counters each frame and moves the scene on as each task reaches its
 * threshold. When both screw tasks are done, the colour picker opens. Six coordinate placements
 * show the next indicator, four finished tasks start the bar, ten radio buttons show the slider
 * hint, and three sliders start the flight animations.
 */
using UnityEngine;

public class ColorPickerOpen : MonoBehaviour {

	public GameObject colorPicker,coordinatesOff, bar, indicaotr,indicaotr2;
	private Animator anim;
	public GameObject sliderOn,sliderindicaotr;
	public GameObject cockpit;
	private Animator anim2,anim3;
	
	public GameObject jobDone;
	float x=1,y=1;
	// Use this for initialization
	void Start () {
		anim = bar.GetComponent<Animator>();
		anim2= cockpit.GetComponent<Animator>();
		anim3 =gameObject.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Screwopening.oneWorkDone && screwOpening2.oneWorkDone2)
		{


			colorPicker.SetActive (true);

			// Only oneWorkDone2 is cleared, so the picker opens once until screwOpening2 sets that
			// flag again.
			screwOpening2.oneWorkDone2 = false;
		}
		if (AppController.count >= 6) 
		{


			indicaotr2.SetActive (true);
			coordinatesOff.SetActive (false);
			AppController.count = 0;
		}
		if (Screwopening.i >= 4) 
		{
			
			anim.SetTrigger ("go");
			
			indicaotr.SetActive (true);
		}
		
		if (AppController.count >= 6) 
		{
			indicaotr2.SetActive(true);
		}

		if ( radioChek.count >= 10) {
			sliderindicaotr.SetActive (true);
			// Lowering count by 2, for example from 10 to 8, stops this block from firing again on
			// the next frame.
			radioChek.count-=2;
		}
		if (SliderDragging.slidersCount >= 3) {
			sliderindicaotr.SetActive(false);
			sliderOn.SetActive (false);
			anim3.SetTrigger("flying");
			anim2.SetTrigger("play");
			// Dropping the count back below 3 keeps the triggers from being set again every frame.
			SliderDragging.slidersCount--;
		}
	}
	void Done()
	{
		jobDone.SetActive(true);
	}

	void ShurukarDay()
	{
		if (AppController.isMusic) 
		{
			if(GetComponent<AudioSource>().isPlaying == false)
				GetComponent<AudioSource>().Play();
		}
	}
}
