/*
 * Sets up a level button from the saved lockNumber, which reads 0 if absent. Buttons at or below
 * it hide their first child, and only the button equal to it runs pingpong.
 */
using UnityEngine;

public class unlock : MonoBehaviour {

  public int level;
  
  void Awake()
  {
    Debug.Log("unlockn umber : " + PlayerPrefs.GetInt("lockNumber"));
    if(level <= PlayerPrefs.GetInt("lockNumber"))
    {
      gameObject.transform.GetChild(0).gameObject.SetActive(false);
    }
    if(level == PlayerPrefs.GetInt("lockNumber"))
    {
      GetComponent<pingpong>().enabled = true;
    }
    else
    {
      GetComponent<pingpong>().enabled = false;
    }
  }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
