using UnityEngine;

public class backReset : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// The static counters are reset after LoadLevel is called, which still works because the
		// load finishes later in the frame.
		if(Input.GetKeyDown(KeyCode.Escape))
			 
		{
			Application.LoadLevel(9);
			screwOpening2.oneWorkDone2 = false;
			Screwopening.oneWorkDone = false;
			AppController.count = 0;
			Screwopening.i = 0;
			
			radioChek.count = 0;
			SliderDragging.slidersCount = 0;
			RadorOn.radarOn = 0;
			
		}
	}
}
