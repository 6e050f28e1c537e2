/*
 * On a click of its collider, saves LevelLock + 1 as lockNumber, loads scene 9, hides the parent,
 * sets the score to 200, and clears the object and bin counters and Scenehandler's static task
 * flags.
 */
using UnityEngine;

public class ResetAll : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
		
			PlayerPrefs.SetInt("lockNumber",AppController.LevelLock + 1);
			PlayerPrefs.Save();
			objectintobox.counter=0;
			AppController.isDialogue=false;

			Application.LoadLevel(9);
			this.gameObject.transform.parent.gameObject.SetActive(false);
            AppController.SetScore(200);
			Scenehandler.end [0] = false;
			Scenehandler.end [1] = false;
			Scenehandler.end [2] = false;
			Scenehandler.end [3] = false;
			// The bound of 3 matches the length of each of the four arrays cleared here.
			for(int i=0;i<3;i++)
			{
				Scenehandler.pillowend[i] = false;
				Scenehandler.headphone[i] = false;
				Scenehandler.candy[i] = false;
				Scenehandler.drinking[i] = false;
			}

		}
	
	}

}
