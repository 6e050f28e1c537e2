using UnityEngine;

public class XrayHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	  // The back key clears boxDrag.doIt, which halts the GameTime countdown.
	  if(Input.GetKeyDown(KeyCode.Escape))
		{
			boxDrag.doIt = false;
		}
	}
}
