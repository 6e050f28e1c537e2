using UnityEngine;
using UnityEngine.SceneManagement;

public class initialiseLocks : MonoBehaviour {

  // Use this for initialization
  void Awake () 
  {
    // Seeds progress on first launch, so level 0 starts unlocked.
    if(!PlayerPrefs.HasKey("lockNumber"))
    {
      PlayerPrefs.SetInt("lockNumber", 0);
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
