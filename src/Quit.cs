using UnityEngine;

public class Quit : MonoBehaviour {

  // Use this for initialization
  void Start () 
  {
  
  }
  
  // Update is called once per frame
  void Update () 
  {
    // Clearing isRatus afterwards lets play and music buttons respond again.
    if (Utility.isClicked_2D(GetComponent<Collider2D>(), true))
    {
      Application.Quit();
      EscapeScript.isRatus = false;
    }
  }
}
