/*
 * On click, a level button loads scene only if its unlock.level is not above the saved lockNumber,
 * disabling its pingpong first. Example: with lockNumber 3, level 3 sets AppController.LevelLock
 * to 3, and level 1 sets it to 2 (lockNumber minus one). Higher levels ignore the click.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class loadLevellll : MonoBehaviour
{
	public int scene;
	
  // Use this for initialization
  void Start () 
  {
  
  }
  
  // Update is called once per frame
  void Update () 
  {
    if(Utility.isClicked_2D(GetComponent<Collider2D>()))
    {
			ChartBoostEnd.izGLE = false;

			if (GetComponent<unlock> ().level == PlayerPrefs.GetInt ("lockNumber")) 
			{
				AppController.LevelLock = GetComponent<unlock> ().level;
				Debug.Log("lockNumber + " + AppController.LevelLock);
				GetComponent<pingpong>().enabled = false;
				SceneManager.LoadScene(scene);

			}
			if (GetComponent<unlock> ().level < PlayerPrefs.GetInt ("lockNumber")) 
			{
				AppController.LevelLock = PlayerPrefs.GetInt ("lockNumber") - 1;
				Debug.Log("lockNumber + " + AppController.LevelLock);
				GetComponent<pingpong>().enabled = false;
				SceneManager.LoadScene(scene);
			}
    }
  }
}
