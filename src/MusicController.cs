/*
 * Toggles the shared AppController.isMusic flag when its 2D collider is clicked, unless
 * EscapeScript.isRatus or AppController.isDialogue is set. Its first child is shown while music is
 * off. Awake restores that child when a scene loads with music already off.
 */
using UnityEngine;

public class MusicController : MonoBehaviour {

  // Use this for initialization
  void Start () 
  {
  
  }
  void Awake()
  {
    if (AppController.isMusic == false)
	    {
        AppController.isMusic = false;
        gameObject.transform.GetChild(0).gameObject.SetActive(true);
      }
  }
  // Update is called once per frame
  void Update () 
  {
	  if (EscapeScript.isRatus == false)
	  {
	
      if (Utility.isClicked_2D(GetComponent<Collider2D>()) && AppController.isDialogue == false)
      {
        if (AppController.isMusic == true)
  	    {
            AppController.isMusic = false;
			gameObject.transform.GetChild(0).gameObject.SetActive(true);
          }
        else if (AppController.isMusic == false)
		{
            AppController.isMusic = true;
			gameObject.transform.GetChild(0).gameObject.SetActive(false);
		}
      }
	  }
  }
}
