/*
 * Caches Chartboost interstitials for three locations on Awake. On Start, when
 * AppController.chartBoostMainMenu is set, it shows the main-menu interstitial, or the AdMob
 * object's interstitial if none is cached, then clears the flag.
 */
using UnityEngine;
using ChartboostSDK;

public class ChartBoostCall : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		if(!Chartboost.hasInterstitial(CBLocation.MainMenu))
		{
			Chartboost.cacheInterstitial(CBLocation.MainMenu);
		}
		
		if(!Chartboost.hasInterstitial(CBLocation.GameLoopEnd))
		{
			Chartboost.cacheInterstitial(CBLocation.GameLoopEnd);
		}
		if(!Chartboost.hasInterstitial(CBLocation.Static))
		{
			Chartboost.cacheInterstitial(CBLocation.Static);
		}
	}

	void Start()
	{
		if (AppController.chartBoostMainMenu) {
						
			if(Chartboost.hasInterstitial(CBLocation.MainMenu))
			{
				Chartboost.showInterstitial(CBLocation.MainMenu);
			}
			else
			{
				GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			}
			// Clearing the flag means the ad is shown only once per request, not on every scene
			// start.
			AppController.chartBoostMainMenu = false;
		}

		// Requests a new main-menu ad when the one just shown, or never loaded, is no longer
		// cached.
		if(!Chartboost.hasInterstitial(CBLocation.MainMenu))
		{
			Chartboost.cacheInterstitial(CBLocation.MainMenu);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void ShowChartBoostMainMenu ()
	{
		if (Chartboost.hasInterstitial (CBLocation.MainMenu)) {
			Chartboost.showInterstitial (CBLocation.MainMenu);
		}
	}
}
