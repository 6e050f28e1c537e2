using UnityEngine;

using UnityEngine.SceneManagement;


public class LFend : MonoBehaviour {

	
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {

	    if(Utility.isClicked_2D(GetComponent<Collider2D>()))
	    {
        // The pre-increment saves the next level as unlocked, and the count is cleared before
        // leaving.
        PlayerPrefs.SetInt("lockNumber", ++AppController.LevelLock);
        PlayerPrefs.Save ();
        itemsDrags.count = 0;
        Application.LoadLevel(9);
      }
	}
  
}
