/*
 * Each frame, a click on this collider saves lockNumber as LevelLock plus one when isSuccess is
 * set (LevelLock 3 stores 4), clears the dialogue flag and loads leveltoLoad.
 */
using UnityEngine;

public class startAgain : MonoBehaviour {
	public LayerMask layerToDetect;
		public int leveltoLoad;
		
		public bool isSuccess = true;
		
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
			if (Utility.isClicked_2D(GetComponent<Collider2D> (),layerToDetect))
				{
					boxDrag.doIt=true;
				
				if(isSuccess)
					{
					PlayerPrefs.SetInt("lockNumber",AppController.LevelLock+1);
					PlayerPrefs.Save();
				
				}
					AppController.isDialogue=false;
				Application.LoadLevel(leveltoLoad);
				}
	
}
}
