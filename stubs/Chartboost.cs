// A stand-in for the Chartboost SDK: no ad is fetched or shown. A cached location is shown once and
// is then no longer cached; each call logs.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK {
	public enum CBLocation { MainMenu, GameLoopEnd, Static }

	public static class Chartboost {
		internal static readonly HashSet<CBLocation> cached = new HashSet<CBLocation> ();

		public static bool hasInterstitial (CBLocation location)
		{
			Debug.Log ("Chartboost hasInterstitial " + location + ": " + cached.Contains (location));
			return cached.Contains (location);
		}

		public static void cacheInterstitial (CBLocation location)
		{
			cached.Add (location);
			Debug.Log ("Chartboost cacheInterstitial " + location);
		}

		public static void showInterstitial (CBLocation location)
		{
			Debug.Log ("Chartboost showInterstitial " + location + (cached.Remove (location) ? "" : ": none cached"));
		}
	}
}
