using UnityEngine;
using UnityEngine.UI;

public class MoreGames : MonoBehaviour {

  string accountName = "Sample+Publisher+Studio";
  
  // Use this for initialization
  void Start () 
  {
  
  }
  
  // Update is called once per frame
  void Update () 
  {
    if (Utility.isClicked_2D(GetComponent<Collider2D>(), Camera.main != null))
    {
      // The market scheme opens the device's store app, with plus signs standing in for spaces in
      // the name.
      Application.OpenURL("market://search?q=pub:" + accountName);
    }
  }

  private void Clicked()
  {
    
  }

}
