/*
 * Shows one of four items at random, flags it in the static isbombOn array, and re-enables four
 * conveyor renderers.
 */
using UnityEngine;

public class scanner : MonoBehaviour
{
	public static bool[] isbombOn = new bool[4];
	public GameObject[] items;
	public GameObject[] conveyeritmes;
	
	private int chek;
	private int rand;
	private Vector3 initialPosition;
		
	void Start ()
		{
		}
	
	void Update ()
		{
		}
	
	void Random_gen ()
		{
			// Repeats until the pick differs from the last one, so the same item is never chosen
			// twice in a row.
			while (chek == rand) {
			chek = Random.Range (0, 4);
			for (int get=0; get<=3; get++)
				{
			
				items [get].SetActive (false);
				
				isbombOn[get] = false;
				
				}
			
			items [chek].SetActive (true);
			isbombOn[chek] = true;
				}
			rand = chek;
		}
	
	void Reset_all ()
	{
		for (int a=0; a<=3; a++)
			conveyeritmes [a].transform.GetComponent<SpriteRenderer> ().enabled = true;
	
	}
}
