// A stand-in for the Google Mobile Ads SDK: the types that src/GoogleMobileAds names, and the
// script that shows AdMob's interstitial. No ad is fetched or shown; showing one logs.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api {
	public class AdRequest {
	}

	public class AdSize {
	}

	public class AdFailedToLoadEventArgs : EventArgs {
	}

	public class CustomNativeEventArgs : EventArgs {
	}
}

public class GoogleMobileAdsDemoScript : MonoBehaviour {
	public void ShowInterstitial ()
	{
		Debug.Log ("AdMob ShowInterstitial");
	}
}
