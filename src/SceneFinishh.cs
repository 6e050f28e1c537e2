/*
 * On a click, adds 300 to the score and saves the next unlocked level. It then zeroes the shared
 * static counters and flags, which otherwise survive scene loads, and loads scene 9.
 */
using UnityEngine;

public class SceneFinishh : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			AppController.SetScore(300);
			PlayerPrefs.SetInt("lockNumber",AppController.LevelLock =  AppController.LevelLock +1);
			PlayerPrefs.Save();
			
			screwOpening2.oneWorkDone2 = false;
			Screwopening.oneWorkDone = false;
			AppController.count = 0;
			Screwopening.i = 0;
			
			radioChek.count = 0;
			SliderDragging.slidersCount = 0;
			RadorOn.radarOn = 0;
			
			Utility.GLEChartBoostCall ();
			Application.LoadLevel(9);
		}
	}
}
