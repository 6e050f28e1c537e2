// A stand-in for the Google Analytics plug-in: nothing is sent; a logged screen is logged here.
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour {
	public void LogScreen (string title)
	{
		Debug.Log ("GoogleAnalyticsV4 LogScreen " + title);
	}
}
