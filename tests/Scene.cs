using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Lays objects out as a scene would hold them, and plays a player's touches and frames through
/// the stand-in.
/// </summary>
static class Scene {
	public static Camera camera;

	/// <summary>
	/// A restarted app with nothing saved, a camera at the origin and the shared flags as at launch.
	/// </summary>
	public static void New ()
	{
		Host.Reset ();
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.Save ();
		camera = Make ("Main Camera").AddComponent<Camera> ();
		AppController.isDialogue = false;
		AppController.isMusic = true;
		EscapeScript.isRatus = false;
	}

	public static GameObject Make (string name, GameObject parent = null)
	{
		GameObject made = new GameObject (name);
		made.transform.parent = parent?.transform;
		return made;
	}

	public static GameObject Hidden (string name, GameObject parent = null)
	{
		GameObject made = Make (name, parent);
		made.SetActive (false);
		return made;
	}

	/// <summary>
	/// An object with a 1x1 collider at (x, y).
	/// </summary>
	public static GameObject Box (string name, float x, float y, GameObject parent = null)
	{
		GameObject made = Make (name, parent);
		made.transform.position = new Vector3 (x, y, 0);
		made.AddComponent<BoxCollider2D> ();
		return made;
	}

	public static T With<T> (this GameObject owner) where T : Component, new ()
	{
		return owner.AddComponent<T> ();
	}

	public static Touch At (Vector3 world, TouchPhase phase)
	{
		return new Touch { position = camera.WorldToScreenPoint (world), phase = phase };
	}

	public static void Tap (GameObject target)
	{
		Host.Step (At (target.transform.position, TouchPhase.Began));
		Host.Step (At (target.transform.position, TouchPhase.Ended));
	}

	/// <summary>
	/// A touch begins on target, moves to the point, stays there for the frames given, and ends.
	/// </summary>
	public static void Drag (GameObject target, Vector3 to, int frames = 1)
	{
		Host.Step (At (target.transform.position, TouchPhase.Began));
		for (int i = 0; i < frames; i++)
			Host.Step (At (to, TouchPhase.Moved));
		Host.Step (At (to, TouchPhase.Ended));
	}

	public static void Frames (int count)
	{
		for (int i = 0; i < count; i++)
			Host.Step ();
	}
}
