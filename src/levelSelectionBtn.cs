/*
 * On click, shows a Chartboost MainMenu interstitial if one is cached. Otherwise it requests one
 * and shows an interstitial through the object named "AdMob". Either way it then loads scene 8.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

using ChartboostSDK;

public class levelSelectionBtn : MonoBehaviour {

  // Use this for initialization
  void Start () 
  {
  
  }
  
  // Update is called once per frame
  void Update () 
  {
    if(Utility.isClicked_2D(GetComponent<Collider2D>()))
    {
      if (Chartboost.hasInterstitial(CBLocation.MainMenu))
      {
        Chartboost.showInterstitial(CBLocation.MainMenu);
      }      
      else
      {
        Chartboost.cacheInterstitial(CBLocation.MainMenu);
        Debug.Log ("Cb Pangay MainMenu FailOver");
        GameObject.Find ("AdMob").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
      }

      SceneManager.LoadScene(8);
    }
  }
}
