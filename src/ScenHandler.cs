/*
 * Swaps a row of four cat objects as itemsDrags.count grows. Every six items, the current cat is
 * hidden and moved to x 0.23, and the next cat is shown at x -1.893. Escape resets the count and
 * loads scene 9.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class ScenHandler : MonoBehaviour {

  // Use this for initialization
  void Start () {
  }

	public GameObject cat1;
	public GameObject cat2;
	public GameObject cat3;
	public GameObject cat4;

	public GameObject done;
	private bool end = false;

	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// The count is static and outlives the scene, so it is zeroed before leaving.
			itemsDrags.count = 0;
			Application.LoadLevel(9);
		}
		//=========cat scaling and transfring===================
		if(itemsDrags.count >= 6)
		{
			cat1.SetActive(false);
			cat1.transform.localPosition = new Vector3(0.23f, -0.2f,0);

			cat2.SetActive(true);
			cat2.transform.localPosition = new Vector3(-1.893f, -0.2f,0);
		}
		if(itemsDrags.count >= 12)
		{
			cat2.SetActive(false);
			cat2.transform.localPosition = new Vector3(0.23f, -0.2f,0);

			cat3.SetActive(true);
			cat3.transform.localPosition = new Vector3(-1.893f, -0.2f,0);
		}
		if(itemsDrags.count >= 18)
		{
			cat3.SetActive(false);
			cat3.transform.localPosition = new Vector3(0.23f, -0.2f,0);

			cat4.SetActive(true);
			cat4.transform.localPosition = new Vector3(-1.893f, -0.2f,0);
		}
		// The count stays at or above 23 on every later frame, so end keeps the 200 points and the
		// done object to a single award.
		if(itemsDrags.count >= 23 && end == false)
		{
			AppController.SetScore(200);
			done.SetActive(true);
			end = true;
		}

	}
}
