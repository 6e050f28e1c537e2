/*
 * A button that loads levelNo when clicked, ignored while EscapeScript.isRatus is set. With
 * isMainMenu, Start caches three Chartboost interstitials, and a click shows the Static one. If
 * that one is not ready, the click recaches it and shows an AdMob interstitial instead before
 * loading.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

using ChartboostSDK;

public class play : MonoBehaviour {

  public int levelNo;
  public bool isMainMenu = false;
  // Use this for initialization
  void Start () 
  {
    if (isMainMenu == true)
    {
      Debug.Log ("caching");

      Chartboost.cacheInterstitial(CBLocation.GameLoopEnd);
      Chartboost.cacheInterstitial(CBLocation.MainMenu);
      Chartboost.cacheInterstitial(CBLocation.Static);
    }

  }
	// Update is called once per frame
	void Update () 
	{
		if (EscapeScript.isRatus == false)
		{
			if (Utility.isClicked_2D(GetComponent<Collider2D>())) 
			{
				if(isMainMenu)
				{
					if (Chartboost.hasInterstitial(CBLocation.Static))
					{
						Chartboost.showInterstitial(CBLocation.Static);
					}	  
					else
					{
						Debug.Log ("Cb Pangay Static Failover and AdMob showInterstial ");
						Chartboost.cacheInterstitial(CBLocation.Static);
						GameObject.Find ("AdMob").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
					}
				}
				Application.LoadLevel (levelNo);
			}
		}
	}

}
