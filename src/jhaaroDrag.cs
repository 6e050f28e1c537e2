using UnityEngine;

public class jhaaroDrag : MonoBehaviour {

	/// <summary>
	/// Static, so one flag is shared by every instance and kept across scene loads.
	/// </summary>
	public static bool end2 = false;
}
