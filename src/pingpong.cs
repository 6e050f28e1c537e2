using UnityEngine;

/// <summary>
/// Pulses the button's scale up to a tenth above its own while enabled.
/// </summary>
public class pingpong : MonoBehaviour {

	private Vector3 initialScale;

	void Awake () {
		initialScale = transform.localScale;
	}

	// Update is called once per frame
	void Update () {
		float pulse = 1 + Mathf.PingPong (Time.time * 0.2f, 0.1f);
		transform.localScale = new Vector3 (initialScale.x * pulse, initialScale.y * pulse, initialScale.z);
	}
}
