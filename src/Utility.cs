using UnityEngine;
using ChartboostSDK;

/// <summary>
/// Touch helpers shared by the scripts, and the game-loop-end ad. Touch 0 is the one that counts.
/// </summary>
public class Utility {

	public static bool isTouched ()
	{
		return Input.touchCount > 0;
	}

	public static TouchPhase getTouched_Phase2D (int index)
	{
		return Input.GetTouch (index).phase;
	}

	/// <summary>
	/// Touch 0 in world units, through Camera.main.
	/// </summary>
	public static Vector2 getPositionVector2 ()
	{
		return Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
	}

	/// <summary>
	/// True in the frame a single touch begins over the collider. throughCamera says whether the
	/// touch goes through Camera.main or is taken as it is.
	/// </summary>
	public static bool isClicked_2D (Collider2D collider, bool throughCamera = true)
	{
		return isClicked_2D (collider, throughCamera, -1);
	}

	/// <summary>
	/// As above, with only the colliders on the mask's layers counting.
	/// </summary>
	public static bool isClicked_2D (Collider2D collider, LayerMask layerMask)
	{
		return isClicked_2D (collider, true, layerMask);
	}

	static bool isClicked_2D (Collider2D collider, bool throughCamera, int layerMask)
	{
		if (Input.touchCount != 1 || getTouched_Phase2D (0) != TouchPhase.Began)
			return false;
		Vector2 point = throughCamera ? getPositionVector2 () : Input.GetTouch (0).position;
		return collider == Physics2D.OverlapPoint (point, layerMask);
	}

	/// <summary>
	/// Shows the game-loop-end interstitial, or caches one and falls back to AdMob, as play and
	/// levelSelectionBtn do. izGLE then keeps homeBtn from showing another in this level.
	/// </summary>
	public static void GLEChartBoostCall ()
	{
		if (Chartboost.hasInterstitial (CBLocation.GameLoopEnd))
		{
			Chartboost.showInterstitial (CBLocation.GameLoopEnd);
		}
		else
		{
			Chartboost.cacheInterstitial (CBLocation.GameLoopEnd);
			GameObject.Find ("AdMob").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
		}
		ChartBoostEnd.izGLE = true;
	}
}
