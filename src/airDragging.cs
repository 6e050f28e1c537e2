using UnityEngine;

public class airDragging : MonoBehaviour {

	/// <summary>
	/// Static, so one flag is shared by every instance and kept across scene loads.
	/// </summary>
	public static bool done = false;
}
