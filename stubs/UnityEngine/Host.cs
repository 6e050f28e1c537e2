// A stand-in for the part of Unity that runs a scene: the live GameObjects, the calls Unity makes on
// their scripts, and one frame of the player loop at a time. The host (the example, the tests) lays
// out the scene, then feeds each frame's touches and keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {
	public static class Host {
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static bool loading = true;

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wait;
		}

		/// <summary>
		/// Restarts the app: the scene is emptied and a new one is laid out, the input and what was
		/// drawn and logged are cleared, and PlayerPrefs reads its file again.
		/// </summary>
		public static void Reset ()
		{
			objects.Clear ();
			routines.Clear ();
			loading = true;
			Input.touches = new Touch[0];
			Input.keys = new KeyCode[0];
			GUI.drawn.Clear ();
			Debug.lines.Clear ();
			Application.loadedLevel = -1;
			PlayerPrefs.Reload ();
			ChartboostSDK.Chartboost.cached.Clear ();
		}

		/// <summary>
		/// One frame, with these touches (screen pixels) on the screen. The first frame of a scene
		/// first wakes what was laid out, as Unity does once a scene has loaded. Frames are
		/// Time.deltaTime apart, with one FixedUpdate each.
		/// </summary>
		public static void Step (params Touch[] touches)
		{
			if (loading) {
				loading = false;
				foreach (GameObject gameObject in objects.ToArray ())
					if (gameObject.transform.parent == null && gameObject.activeSelf)
						Wake (gameObject);
			}
			Input.touches = touches;
			Time.time += Time.deltaTime;
			Run ("FixedUpdate");
			Run ("Update");
			foreach (Routine routine in routines.ToArray ()) {
				if (routine.owner.destroyed || !routine.owner.gameObject.activeInHierarchy)
					routines.Remove (routine);
				else if ((routine.wait -= Time.deltaTime) <= 0)
					Resume (routine);
			}
			GUI.drawn.Clear ();
			Run ("OnGUI");
			Input.keys = new KeyCode[0];
		}

		/// <summary>
		/// One frame in which the key is pressed.
		/// </summary>
		public static void Press (KeyCode key)
		{
			Input.keys = new [] { key };
			Step ();
		}

		static void Run (string method)
		{
			foreach (GameObject gameObject in objects.ToArray ())
				foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour> ().ToArray ())
					if (!gameObject.destroyed && gameObject.activeInHierarchy && script.enabled && script.awoken) {
						if (!script.started) {
							script.started = true;
							Call (script, "Start");
						}
						Call (script, method);
					}
		}

		internal static void Wake (GameObject gameObject)
		{
			foreach (Component component in gameObject.components.ToArray ())
				Wake (component);
			foreach (Transform child in gameObject.transform.children.ToArray ())
				if (child.gameObject.activeSelf)
					Wake (child.gameObject);
		}

		internal static void Wake (Component component)
		{
			if (loading)
				return;
			if (!component.awoken) {
				component.awoken = true;
				Call (component, "Awake");
			}
			if (component is Behaviour behaviour && behaviour.enabled)
				Call (component, "OnEnable");
		}

		internal static void Start (MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add (routine);
			Resume (routine);
		}

		static void Resume (Routine routine)
		{
			if (routine.body.MoveNext ())
				routine.wait = routine.body.Current is WaitForSeconds wait ? wait.seconds : 0;
			else
				routines.Remove (routine);
		}

		/// <summary>
		/// Calls the component's method of that name, public or not, as Unity calls its messages.
		/// </summary>
		internal static void Call (Component component, string method)
		{
			MethodInfo info = component.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try {
				info?.Invoke (component, null);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}
	}

	public static class Input {
		internal static Touch[] touches = new Touch[0];
		internal static KeyCode[] keys = new KeyCode[0];

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch (int index)
		{
			return touches [index];
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return keys.Contains (key);
		}

		public static bool GetKey (KeyCode key)
		{
			return keys.Contains (key);
		}
	}

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Time {
		public static float deltaTime = 0.02f;
		public static float time;
	}
}
