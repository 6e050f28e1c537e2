using UnityEngine;

public class Scale : MonoBehaviour {

	float x=1;
	float y=1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Grows by 0.01 each frame; once either axis passes 1.3 the second step undoes the growth,
		// so the scale stops at 1.3.
		gameObject.transform.localScale = new Vector3 (x+=0.01f, y+=0.01f, 0);
	
		if (x > 1.3 || y > 1.3) {
			Debug.Log("adasdsa");
			gameObject.transform.localScale = new Vector3 (x-=0.01f, y-=0.01f, 0);
		}

	}
}
