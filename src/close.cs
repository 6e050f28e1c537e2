using UnityEngine;

public class close : MonoBehaviour {

  // Use this for initialization
  void Start () 
  {
  
  }
  
  // Update is called once per frame
  void Update () 
  {
    if (Utility.isClicked_2D(GetComponent<Collider2D>(), true))
  	{
		// Hides the parent panel and clears isRatus so the other buttons work again.
		gameObject.transform.parent.gameObject.SetActive(false);
		EscapeScript.isRatus = false;
	}
  }
}
