using UnityEngine;

public class MultiResCamera : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
		// Forces a 16:9 aspect. A timeout of -1 keeps the screen from dimming.
		Camera.main.aspect = 16f / 9f;
		
		//Sleep time out
		Screen.sleepTimeout = -1;
		
	}
		
	// Update is called once per frame
	void Update () {

	}
}
