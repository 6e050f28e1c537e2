// A stand-in for Unity's application, storage, log, GUI, audio, animation, rendering and Android
// bridge. No scene is loaded, nothing is drawn or heard and no phone is here: each keeps or logs
// what it is asked, so the host can read it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Application {
		/// <summary>
		/// The level last asked for; scenes are not written here, so none is loaded.
		/// </summary>
		public static int loadedLevel = -1;
		public static string loadedLevelName = "";

		/// <summary>
		/// Four folders below the stand-in's own phone folder, as an app's files folder lies on a
		/// phone.
		/// </summary>
		public static readonly string persistentDataPath = Path.Combine (AppContext.BaseDirectory, "phone", "Android", "data", "app", "files");

		static Application ()
		{
			Directory.CreateDirectory (persistentDataPath);
		}

		public static void LoadLevel (int index)
		{
			loadedLevel = index;
			Debug.Log ("LoadLevel " + index);
		}

		public static void Quit ()
		{
			Debug.Log ("Quit");
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL " + url);
		}

		/// <summary>
		/// Writes a blank 1x1 PNG in place of the screen.
		/// </summary>
		public static void CaptureScreenshot (string filename)
		{
			File.WriteAllBytes (persistentDataPath + filename, Convert.FromBase64String ("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII="));
			Debug.Log ("CaptureScreenshot " + filename);
		}
	}

	/// <summary>
	/// Kept in a file in persistentDataPath, written by Save.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, int> values;

		static string file { get { return Path.Combine (Application.persistentDataPath, "playerprefs.txt"); } }

		static Dictionary<string, int> Values {
			get {
				return values ??= File.Exists (file)
					? File.ReadAllLines (file).Select (l => l.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1]))
					: new Dictionary<string, int> ();
			}
		}

		internal static void Reload ()
		{
			values = null;
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			return Values.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			Values [key] = value;
		}

		public static bool HasKey (string key)
		{
			return Values.ContainsKey (key);
		}

		public static void DeleteAll ()
		{
			Values.Clear ();
		}

		public static void Save ()
		{
			File.WriteAllLines (file, Values.Select (p => p.Key + "=" + p.Value));
		}
	}

	public static class Debug {
		/// <summary>
		/// Every line logged since the host's last Reset.
		/// </summary>
		public static readonly List<string> lines = new List<string> ();

		public static void Log (object message)
		{
			lines.Add ("" + message);
			Console.WriteLine (message);
		}
	}

	public static class GUI {
		/// <summary>
		/// The labels drawn in the last frame.
		/// </summary>
		public static readonly List<(Rect position, string text)> drawn = new List<(Rect, string)> ();

		public static void Label (Rect position, string text, GUIStyle style)
		{
			drawn.Add ((position, text));
		}
	}

	public class GUIStyle {
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState ();
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public bool loop;
		public AudioClip clip;
		public float volume = 1;

		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip)
		{
		}
	}

	/// <summary>
	/// Keeps the triggers set on it; no clips run.
	/// </summary>
	public class Animator : Behaviour {
		public readonly List<string> triggers = new List<string> ();

		public void SetTrigger (string name)
		{
			triggers.Add (name);
		}
	}

	public class Renderer : Behaviour {
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class TrailRenderer : Renderer {
	}

	/// <summary>
	/// The phone's Java side is not here: the calls made on these are logged.
	/// </summary>
	public class AndroidJavaObject {
		readonly string className;

		public AndroidJavaObject (string className, params object[] args)
		{
			this.className = className;
			Debug.Log ("new " + className);
		}

		public T GetStatic<T> (string fieldName)
		{
			return (T)(object)new AndroidJavaObject (className + "." + fieldName);
		}

		public void CallStatic (string methodName, params object[] args)
		{
			Debug.Log (className + "." + methodName + "(" + string.Join (", ", args) + ")");
		}

		public override string ToString ()
		{
			return className;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base (className)
		{
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene (int sceneBuildIndex)
		{
			Application.LoadLevel (sceneBuildIndex);
		}
	}
}

namespace UnityEngine.UI {
}
