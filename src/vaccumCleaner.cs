using UnityEngine;

public class vaccumCleaner : MonoBehaviour {

	public static Color bd, wbkhatam, wbkhatam2;
}
