// A stand-in for Unity's 2D colliders, Physics2D.OverlapPoint, the camera and the screen. A collider
// is a box of its size around its object's position.
using System;
using System.Linq;

namespace UnityEngine {
	public abstract class Collider2D : Behaviour {
		public abstract Bounds bounds { get; }
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1, 1);

		public override Bounds bounds { get { return new Bounds (transform.position, size); } }
	}

	public struct Bounds {
		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		public bool Intersects (Bounds other)
		{
			return Math.Abs (center.x - other.center.x) <= (size.x + other.size.x) / 2
				&& Math.Abs (center.y - other.center.y) <= (size.y + other.size.y) / 2;
		}
	}

	public struct LayerMask {
		public int value;

		public static implicit operator int (LayerMask mask) { return mask.value; }

		public static implicit operator LayerMask (int value) { return new LayerMask { value = value }; }
	}

	public static class Physics2D {
		/// <summary>
		/// The enabled collider, on an active object of the mask's layers, whose box holds the point;
		/// the most recently added where several do.
		/// </summary>
		public static Collider2D OverlapPoint (Vector2 point, int layerMask = -1)
		{
			return Host.objects.Where (o => o.activeInHierarchy && (layerMask & 1 << o.layer) != 0)
				.SelectMany (o => o.components.OfType<Collider2D> ())
				.LastOrDefault (c => c.enabled && c.bounds.Intersects (new Bounds (point, new Vector3 ())));
		}
	}

	/// <summary>
	/// An orthographic camera: the screen's height spans twice orthographicSize world units, its
	/// width aspect times that, centred on the camera's position.
	/// </summary>
	public class Camera : Behaviour {
		public float aspect = (float)Screen.width / Screen.height;
		public float orthographicSize = 5;

		public static Camera main {
			get { return Host.objects.Where (o => o.activeInHierarchy).Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled); }
		}

		public Vector3 ScreenToWorldPoint (Vector3 point)
		{
			Vector3 at = transform.position;
			return new Vector3 (at.x + (point.x / Screen.width * 2 - 1) * orthographicSize * aspect,
				at.y + (point.y / Screen.height * 2 - 1) * orthographicSize, at.z + point.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 point)
		{
			Vector3 at = transform.position;
			return new Vector3 (((point.x - at.x) / (orthographicSize * aspect) + 1) / 2 * Screen.width,
				((point.y - at.y) / orthographicSize + 1) / 2 * Screen.height, point.z - at.z);
		}
	}

	public static class Screen {
		public static int width = 1920, height = 1080;
		public static int sleepTimeout;
	}
}
