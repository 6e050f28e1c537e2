/*
 * Turns the attached sprite into an Android screenshot button. A single touch that begins on its
 * collider hides the button and the home button, then captures the screen into a gallery folder
 * under a running number kept in PlayerPrefs. A coroutine then waits two seconds, plays the click
 * sound, shows the buttons again and asks a Java helper to refresh the gallery for the new file.
 * The detected flag blocks further captures until that coroutine ends.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class ClickCamera : MonoBehaviour {

	public GameObject homeBtn;
	
	private Vector3 touchPosition3;
	private Vector2 touchPosition2;
	private bool detected;
	private SpriteRenderer selfRenderer;
	
	private string screenShotName = "BabyAirlines";
	/// <summary>
	/// Next file index. It starts at zero and is either seeded into or loaded from the ScreenShot
	/// key in Awake.
	/// </summary>
	private int screenShotNumber;
	
	string ssName;
	
	private AndroidJavaObject playerActivityContext;
	private AndroidJavaObject gallery;
	// Use this for initialization
	void Awake ()
	{
		selfRenderer = GetComponent<SpriteRenderer> ();
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer"); 
		playerActivityContext = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		gallery = new AndroidJavaObject ("com.garvavex.galleryupdate.GalleryUpdate");
		
		//Screenshot number
		if (!PlayerPrefs.HasKey ("ScreenShot")) {
			PlayerPrefs.SetInt ("ScreenShot", screenShotNumber);
			PlayerPrefs.Save ();
		} else {
			screenShotNumber = PlayerPrefs.GetInt ("ScreenShot");
		}
		
		//Creates a screenshot folder
		CreateFolder ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	if (Input.touchCount == 1) {
			if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
				touchPosition3 = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
				touchPosition2 = new Vector2 (touchPosition3.x, touchPosition3.y);
				// Compares the collider found at the touch's world point with this object's own
				// collider, so touches elsewhere are ignored.
				if (GetComponent<Collider2D> () == Physics2D.OverlapPoint (touchPosition2) && !detected) {
					detected = true;
					
					//Hide UI
					Buttons(false);
					
					//Screeshot name
					ssName = screenShotName + screenShotNumber + ".png";
					
					//Screenshot saves to gallery
					Debug.Log ("Camera Clicked " + ssName);
					Application.CaptureScreenshot ("/../../../../DCIM/BabyAirlines/" + ssName);
					
					GalleryUpdate();
					
					//incrementing screenshot number
					screenShotNumber++;
					// Saved at once so numbering carries on after a restart; for example, taking
					// files 0 to 4 leaves 5 stored.
					PlayerPrefs.SetInt ("ScreenShot", screenShotNumber);
					PlayerPrefs.Save ();
				}
				}
		}

		}
	
	private void GalleryUpdate ()
	{
		//Screen short saves to gallery

		//Delay of 2 seconds
		StartCoroutine (GalleryUpdateRoutine ());
		
		//UIs to be shown again after screenshot  
	}
	
	IEnumerator GalleryUpdateRoutine(){
		
		// The capture is written at the end of a frame, so this wait gives the file time to reach
		// disk before the gallery refresh names it.
		yield return new WaitForSeconds(2.0f);
		if(AppController.isSound)
			GetComponent<AudioSource>().Play();
		Buttons(true);
		detected = false;
		Debug.Log (Directory.GetFiles (Application.persistentDataPath + "/../../../../DCIM/BabyAirlines/").Length);
		gallery.CallStatic ("GalleryRefresh", playerActivityContext, Application.persistentDataPath + "/../../../../DCIM/BabyAirlines/" + ssName);
	}
	
	
	private void CreateFolder ()
	{
		//Directory creation
		if (Directory.Exists (Application.persistentDataPath + "/../../../../DCIM/BabyAirlines")) {
			Debug.Log ("That path exists already.");
			return;
		}
		Directory.CreateDirectory (Application.persistentDataPath + "/../../../../DCIM/BabyAirlines");
	}

	private void Buttons (bool show)
	{
		selfRenderer.enabled = show;
		homeBtn.SetActive (show);
	}
}
