using UnityEngine;

public class ChartBoostEnd : MonoBehaviour {

	/// <summary>
	/// Set once the game-loop-end ad has shown in a level; loadLevellll clears it.
	/// </summary>
	public static bool izGLE = false;
}
