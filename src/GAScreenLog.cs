using UnityEngine;

public class GAScreenLog : MonoBehaviour {
	
	private string screenName;
	private GoogleAnalyticsV4 obj;
	
	// Use this for initialization
	void Start () {

		// The scene needs an object named "GAv4". The scene name is logged once, at start.
		obj = GameObject.Find ("GAv4").GetComponent<GoogleAnalyticsV4> ();
		obj.LogScreen(Application.loadedLevelName);
		

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
