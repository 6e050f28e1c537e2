using UnityEngine;

/// <summary>
/// Starting up blocks input that checks isDialogue; other scripts clear it later.
/// </summary>
public class dilogue : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AppController.isDialogue = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
