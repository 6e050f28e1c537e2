using UnityEngine;

public class wireTaskopen : MonoBehaviour {

	public GameObject wireRepearing;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The repair view replaces this object. Once inactive, this object gets no Update calls.
	/// </summary>
	void Open ()
	{
		wireRepearing.SetActive (true);
		gameObject.SetActive (false);
	}
}
