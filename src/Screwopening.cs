/*
 * Drives a four-screw unscrewing task. Each MessageReceived call in which the drill's collider
 * overlaps a screw grows that screw by 0.01 in x and y and spins it 100.5 degrees, with sound,
 * until both scales pass 1.5; then it stops the sound and hides that screw's indicator.
 * MessageReceived2 checks that all four screws are done and marks the task finished through the
 * statics i and oneWorkDone, which other scripts read.
 */
using UnityEngine;

public class Screwopening : MonoBehaviour {
	
	public GameObject drill;
	public GameObject[] screw;
	/// <summary>
	/// These hold each screw's current x scale, y scale and z angle, indexed like screw, and need
	/// at least four entries.
	/// </summary>
	public float[] x,y,z;
	public GameObject[] indicators;
	/// <summary>
	/// A true entry makes the drill ignore that screw.
	/// </summary>
	public bool[] chek;
	public GameObject Drillll;

	/// <summary>
	/// Counts finished tasks across scripts; being static, it keeps its value across scene loads
	/// until a script resets it.
	/// </summary>
	public static int i;
	public static bool oneWorkDone=false;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
			

	public void MessageReceived()
	{
		//STEP 1
		if (drill.GetComponent<Collider2D>().bounds.Intersects(screw[0].GetComponent<Collider2D>().bounds)) 
		{
			if(!chek[0])
			{
				if(AppController.isMusic)
				{	
					
					if(GetComponent<AudioSource>().isPlaying == false)
						GetComponent<AudioSource>().Play();
				}
				// For example, starting at 1.0 it takes about 50 overlapping calls to reach 1.5;
				// the else branch then needs both values strictly above 1.5.
				if(x[0]<1.5 && y[0]<1.5)
				{
					// The += writes the new value into the array and passes it on, so the growth
					// and angle persist between calls.
					screw[0].transform.localScale = new Vector3(x[0]+=0.01f,y[0]+=0.01f,0);
					screw[0].transform.localEulerAngles = new Vector3(0,0,z[0]+=100.5f);
				}
				else if(x[0]>1.5 && y[0]>1.5)
				{
					GetComponent<AudioSource>().Stop();
					indicators[0].SetActive(false);
				}
			}
		}
		
		
		//STEP 2
		if (drill.GetComponent<Collider2D>().bounds.Intersects(screw[1].GetComponent<Collider2D>().bounds)) 
		{
				if(!chek[1])
				{
			if(AppController.isMusic)
				{	

				if(GetComponent<AudioSource>().isPlaying == false)
					GetComponent<AudioSource>().Play();
				}


			if(x[1]<1.5 && y[1]<1.5)
			{
				screw[1].transform.localScale = new Vector3(x[1]+=0.01f,y[1]+=0.01f,0);
				screw[1].transform.localEulerAngles = new Vector3(0,0,z[1]+=100.5f);
			}
			else if(x[1]>1.5 && y[1]>1.5)
			{
					indicators[1].SetActive(false);
					GetComponent<AudioSource>().Stop();
			}
		}
			
		}
		
		
		//STEP 3
		if (drill.GetComponent<Collider2D>().bounds.Intersects(screw[2].GetComponent<Collider2D>().bounds)) 
		{
				if(!chek[2])
				{
					if(AppController.isMusic)
					{	

						if(GetComponent<AudioSource>().isPlaying == false)
							GetComponent<AudioSource>().Play();
					}
					if(x[2]<1.5 && y[2]<1.5)
					{
						screw[2].transform.localScale = new Vector3(x[2]+=0.01f,y[2]+=0.01f,0);
						screw[2].transform.localEulerAngles = new Vector3(0,0,z[2]+=100.5f);
					}
					else if(x[2]>1.5 && y[2]>1.5)
					{
						indicators[2].SetActive(false);
						GetComponent<AudioSource>().Stop();
					}
				}
			
			
		}
		
		
		//STEP 4
		if (drill.GetComponent<Collider2D>().bounds.Intersects(screw[3].GetComponent<Collider2D>().bounds)) 
		{
				if(!chek[3])
				{
					if(AppController.isMusic)
					{	

						if(GetComponent<AudioSource>().isPlaying == false)
							GetComponent<AudioSource>().Play();
					}


					if(x[3]<1.5 && y[3]<1.5)
					{
						screw[3].transform.localScale = new Vector3(x[3]+=0.01f,y[3]+=0.01f,0);
						screw[3].transform.localEulerAngles = new Vector3(0,0,z[3]+=100.5f);
					}
					else if(x[3]>1.5 && y[3]>1.5)
					{
						indicators[3].SetActive(false);
						GetComponent<AudioSource>().Stop();
					}
				}
			
			
		}
	}


	public void MessageReceived2(){
		// Only x is checked, since each screw's y grows in step with its x.
		if (x [0] > 1.5 && x [1] > 1.5 && x [2] > 1.5 && x [3] > 1.5) {
			Screwopening.i++;
			Debug.Log("ScreWOpening :"+i);
			oneWorkDone = true;
			Drillll.transform.GetComponent<Collider2D>().enabled = false;
			Drillll.transform.GetChild(0).gameObject.SetActive(true);
		}
	}

}
