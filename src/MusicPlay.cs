using UnityEngine;

public class MusicPlay : MonoBehaviour {

  // Use this for initialization
  void Start () 
  {
  
  }
  
  // Update is called once per frame
  void Update () 
  {
    // Polls the flag every frame, so a toggle takes effect without events.
    if (AppController.isMusic == true && GetComponent<AudioSource>().isPlaying == false)
    {
      GetComponent<AudioSource>().Play();
    }
    if (AppController.isMusic == false)
    {
      GetComponent<AudioSource>().Stop();
    }
  }
}
