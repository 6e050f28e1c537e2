// A stand-in for Unity's UnityEngine: GameObjects, their components and transforms, as the scripts
// use them. Unity itself is not here; Host.cs plays its part.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		public static void Destroy (Object obj)
		{
			// Destruction takes effect at once here, while Unity waits until the end of the frame.
			obj.destroyed = true;
			if (obj is GameObject gameObject) {
				Host.objects.Remove (gameObject);
				foreach (Transform child in gameObject.transform.children.ToArray ())
					Destroy (child.gameObject);
			} else if (obj is Component component) {
				component.gameObject.components.Remove (component);
			}
		}

		public static implicit operator bool (Object obj)
		{
			return !ReferenceEquals (obj, null) && !obj.destroyed;
		}
	}

	public class GameObject : Object {
		public int layer;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name = "GameObject")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Host.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Host.Wake (this);
		}

		public T GetComponent<T> () where T : class
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			if (activeInHierarchy)
				Host.Wake (component);
			return component;
		}

		public void SendMessage (string methodName)
		{
			foreach (Component component in components.ToArray ())
				Host.Call (component, methodName);
		}

		public static GameObject Find (string name)
		{
			return Host.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		internal bool awoken, started;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		bool isEnabled = true;

		public bool enabled {
			get { return isEnabled; }
			// Disabling calls nothing here, while Unity calls OnDisable.
			set {
				bool wakes = value && !isEnabled && awoken && gameObject.activeInHierarchy;
				isEnabled = value;
				if (wakes)
					Host.Call (this, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine (IEnumerator routine)
		{
			Host.Start (this, routine);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// Position is the parent's position plus localPosition; the parent's scale and angles are not
	/// applied. Setting parent keeps the world position, as in Unity.
	/// </summary>
	public class Transform : Component {
		public Vector3 localPosition, localEulerAngles;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = world;
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}
	}
}
