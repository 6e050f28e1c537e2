using UnityEngine;

public class Audio : MonoBehaviour {

  void Awake()
  {
    // Destroys any object named GamePlayM that exists when this one wakes.
    GameObject g = GameObject.Find("GamePlayM");

    if (g)
    {
      Destroy(g);
    }
  }

  // Use this for initialization
  void Start () 
  {
  }
  
  // Update is called once per frame
  void Update () 
  {
  }
}
