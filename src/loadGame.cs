using UnityEngine;
using UnityEngine.SceneManagement;

public class loadGame : MonoBehaviour {

  // Use this for initialization
  void Start () 
  {
  
  }
  
  // Update is called once per frame
  void Update () 
  {
  
  }

  /// <summary>
  /// Loads build index 8 through the older LoadLevel API.
  /// </summary>
  void LoadGame()
  {
    Application.LoadLevel(8);
  }

}
