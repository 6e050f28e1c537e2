/*
 * Drives a two-screw drilling step. Each MessageReceived call shows longScrew. While the drill
 * overlaps a screw whose chek entry is false, the call starts the audio and grows and spins that
 * screw one step until its x and y pass 1.5. After that it stops the audio and hides that screw's
 * indicator. MessageReceived2 hides longScrew, and once both screws pass 1.5 it marks the step
 * done and increments Screwopening.i.
 */
using UnityEngine;

public class screwOpening2 : MonoBehaviour {
	
	public GameObject drill;
	public GameObject[] screw;
	public float[] x;
	public float[] y;

	public float[] z;
	public bool[] chek;

	public GameObject longScrew;
	
	public GameObject drill2;
	public GameObject [] indic;
	public static bool oneWorkDone2 = false;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void MessageReceived ()
	{
		longScrew.SetActive (true);

		if (drill.GetComponent<Collider2D> ().bounds.Intersects (screw [0].GetComponent<Collider2D> ().bounds)&&chek[0]==false) {

			if(AppController.isMusic)
			{
				if(!GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().Play();
				}
			}



			if(	x[0]<1.5 && y[0]<1.5)
			{
				// Each call adds 0.01 to the scale and 20.5 degrees to the rotation, so a screw
				// starting at 1.0 needs about 50 calls to reach 1.5.
				screw [0].transform.localScale = new Vector3 (x[0] = x[0] + 0.01f, y [0] = y[0] + 0.01f, 0);
				
				screw [0].transform.localEulerAngles = new Vector3 (0, 0, z[0] = z[0] + 20.5f);

				
			}

			else if(x[0]>1.5 && y[0]>1.5)
			{
			
			
				GetComponent<AudioSource>().Stop();
				indic[0].SetActive(false);

			
			}
		}

		
		if (drill.GetComponent<Collider2D> ().bounds.Intersects (screw [1].GetComponent<Collider2D> ().bounds)&&chek[1]==false) {




			if(AppController.isMusic)
			{
				if(!GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().Play();
				}
			}


			if(	x[1]<1.5 && y[1]<1.5)
			{
				screw [1].transform.localScale = new Vector3 (x[1] = x[1] + 0.01f, y [1] = y[1] + 0.01f, 0);
				screw [1].transform.localEulerAngles = new Vector3 (0, 0, z[1] = z[1] + 20.5f);
			}
			

			else if(x[1]>1.5 && y[1]>1.5)
			{
				GetComponent<AudioSource>().Stop();
				indic[1].SetActive(false);
			
			}
		}
	}


	public void MessageReceived2 ()
	{
		// Only x is checked, since x and y always grow together.
		if (x [0] > 1.5 && x [1] > 1.5) {
			oneWorkDone2=true;
			Screwopening.i++;
			Debug.Log("screWopening : "+Screwopening.i);


			drill2.transform.GetComponent<Collider2D>().enabled=false;
			drill2.transform.GetChild(0).gameObject.SetActive(true);
						

		}

		longScrew.SetActive (false);

	}

}
