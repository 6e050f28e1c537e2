/*
 * Loads scene sceneNum once TimeDelay seconds, 5 by default, have accumulated across frames.
 */
using UnityEngine;
using UnityEngine.UI;

public class changeLevel : MonoBehaviour {
	public int sceneNum;
	private float counter;
	public float TimeDelay = 5.0f;

	void Start () {
	}
	void Update () {
		counter += Time.deltaTime;
		if (counter >= TimeDelay){
			Application.LoadLevel(sceneNum);
		}
	}
}
