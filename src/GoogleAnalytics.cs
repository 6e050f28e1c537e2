/*
 * On Awake, stores the Unity player class and its current Android activity in static fields for
 * other scripts.
 */
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {
	public static AndroidJavaClass GAClass;
	public static AndroidJavaObject GAActivity;
	// Use this for initialization

	void Awake(){
	 
	
		GAClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		GAActivity = GAClass.GetStatic<AndroidJavaObject>("currentActivity");
	
	}

	void Update () {
		
	}
}
