using UnityEngine;

public class jhaaroScript : MonoBehaviour {

	public static Color sandkhatam;
}
