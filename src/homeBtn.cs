using UnityEngine;

using UnityEngine.SceneManagement;

public class homeBtn : MonoBehaviour {

  // Use this for initialization
  void Start () 
  {
  
  }
  
  // Update is called once per frame
  void Update () 
  {
    if(Utility.isClicked_2D(GetComponent<Collider2D>()))
    {
      // The izGLE flag gates the ad call, so it runs only while the flag is false, and always
      // before scene 9 loads.
      if(!ChartBoostEnd.izGLE)
      {
        Utility.GLEChartBoostCall ();
      }

      SceneManager.LoadScene(9);
    }
  }
}
