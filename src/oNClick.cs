/*
 * A shop item bought for 200 points. Ownership is saved in PlayerPrefs under "Item" plus
 * itemNumber, with the value 1. An owned item shows sold and hides its price tag and first child.
 */
using UnityEngine;

public class oNClick : MonoBehaviour {
	public GameObject priceTag;
	public GameObject sold;
	public int chektrue;

	public const string Item = "Item";
	public int itemNumber;

	/// <summary>
	/// Static, so it is shared by all items and indexed by chektrue, which must be 0 to 14. Every
	/// Start resets all slots to true, and a purchase sets its slot false.
	/// </summary>
	private static bool[] chek = new bool[15];

  // Use this for initialization
  void Start () 
  {
		for(int i = 0;i< chek.Length;i++)
		  {
		    chek[i] = true;
      }

    if (_isItemSell (itemNumber)) 
    {
      sold.SetActive(true);
      priceTag.SetActive(false);
		  gameObject.transform.GetChild(0).gameObject.SetActive(false);
    }
    else
    {
    }
  }

  private bool _isItemSell(int itemNumber)
  {
    string item = Item + itemNumber;

    if (PlayerPrefs.GetInt (item) == 1) 
    {
      return true;
    }
    return false;
  }
  
  // Update is called once per frame
  void Update () 
  {

		// The score check and the PlayerPrefs check together keep a purchase from charging twice
		// or going below 200 points.
		if (Utility.isClicked_2D(GetComponent<Collider2D>())==true && AppController.GetScore() >= 200 && chek[chektrue] == true) 
		{
		  if (_isItemSell (itemNumber)== false) 
		  {
		    if(AppController.isMusic && !GetComponent<AudioSource>().isPlaying)
			  {
				  GetComponent<AudioSource>().Play();
			  }
				LogItemUnlock (itemNumber);

				gameObject.transform.GetChild(0).gameObject.SetActive(false);
				sold.SetActive(true);
				
				AppController.SetScore(-200);
				priceTag.SetActive(false);

				chek[chektrue] = false;
			}
		}
  }
	/// <summary>
	/// Writes and saves the flag only the first time; a repeat call just logs.
	/// </summary>
	public static void LogItemUnlock(int itemNumber)
  {
    string item = Item + itemNumber;

    if (PlayerPrefs.GetInt (item) != 1) 
    {
      PlayerPrefs.SetInt (item, 1);
      PlayerPrefs.Save ();
    }
    else
    {
      Debug.Log ("item already sold");
    }
  }
}
