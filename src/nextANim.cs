using UnityEngine;

public class nextANim : MonoBehaviour 
{
	public GameObject Nextanim; //Nextanim .setActive = true
	public GameObject[] allColliders; // activeCOllider = true

  // Use this for initialization
  void Start () 
  {
  
  }
  
  // Update is called once per frame
  void Update () 
  {
  
  }

  void PlayNextANim()
  {
    Nextanim.SetActive(true);
  }

  void EnableBtnCol()
  {
    // allColliders needs at least four entries. Element 3 blinks, then every collider is enabled.
    allColliders[3].GetComponent<Animator>().SetTrigger("blinkme");
    for(int i = 0; i < allColliders.Length;i++)
    {
      allColliders[i].GetComponent<Collider2D>().enabled = true;
    }
    
  }
}
