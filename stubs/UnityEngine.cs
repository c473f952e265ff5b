// Stand-in for the Unity engine: the objects, components and services that the game's scripts use, kept
// plain. Nothing is drawn or played; the frame loop that runs them is Engine (Engine.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static void Destroy (Object obj)
		{
			Engine.destroying.Add (obj);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).kept = true;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Clone (null);
			copy.transform.position = position;
			// The rotation argument is ignored and the copy always gets zero angles, unlike Unity,
			// which applies the given rotation.
			copy.transform.eulerAngles = new Vector3 ();
			return copy;
		}

		public static T FindObjectOfType<T> () where T : Component
		{
			return Engine.Active ().SelectMany (g => g.components).OfType<T> ().FirstOrDefault ();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf { get; private set; } = true;

		public bool active { get { return activeSelf; } }

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			// No OnEnable or OnDisable is called here, unlike Unity, which calls them on the
			// object's scripts when the active state changes.
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			// Awake and OnEnable are not called here, while Unity calls Awake at once when a
			// script is added to an active object. Start still waits for the next frame.
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public bool CompareTag (string tag)
		{
			return this.tag == tag;
		}

		public void SendMessage (string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToList ()) {
				received |= Engine.Call (behaviour, methodName, value);
			}
			if (!received) {
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
			}
		}

		public static GameObject Find (string name)
		{
			return Engine.Active ().FirstOrDefault (g => g.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.Active ().FirstOrDefault (g => g.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.Active ().Where (g => g.tag == tag).ToArray ();
		}

		internal GameObject Clone (Transform parent)
		{
			GameObject copy = new GameObject (name) { tag = tag };
			copy.transform.SetParent (parent);
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components.Skip (1)) {
				Component twin = component.Copy ();
				twin.gameObject = copy;
				copy.components.Add (twin);
			}
			foreach (Transform child in transform.children) {
				child.gameObject.Clone (copy.transform).transform.position = child.position;
			}
			copy.activeSelf = activeSelf;
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public bool CompareTag (string tag)
		{
			return gameObject.CompareTag (tag);
		}

		internal virtual Component Copy ()
		{
			return (Component)MemberwiseClone ();
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// Position is a plain field, so moving a parent does not move its children in this stub.
		/// In Unity, position is world space and children follow their parent.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 eulerAngles;
		internal readonly List<Transform> children = new List<Transform> ();

		public Transform parent { get; private set; }

		public Vector3 forward { get { return Turn (0, 0, 1); } }

		public Vector3 up { get { return Turn (0, 1, 0); } }

		public Vector3 right { get { return Turn (1, 0, 0); } }

		public void SetParent (Transform parent)
		{
			if (this.parent != null) {
				this.parent.children.Remove (this);
			}
			this.parent = parent;
			if (parent != null) {
				parent.children.Add (this);
			}
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public Transform FindChild (string name)
		{
			return children.FirstOrDefault (c => c.gameObject.name == name);
		}

		public void Rotate (Vector3 eulers)
		{
			eulerAngles = eulerAngles + eulers;
		}

		Vector3 Turn (float x, float y, float z)
		{
			const float degree = (float)Math.PI / 180;
			System.Numerics.Quaternion turn = System.Numerics.Quaternion.CreateFromYawPitchRoll (eulerAngles.y * degree, eulerAngles.x * degree, eulerAngles.z * degree);
			System.Numerics.Vector3 axis = System.Numerics.Vector3.Transform (new System.Numerics.Vector3 (x, y, z), turn);
			return new Vector3 (axis.X, axis.Y, axis.Z);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print (object message)
		{
			Debug.Log (message);
		}

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Start (this, routine);
		}

		internal override Component Copy ()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy ();
			copy.started = false;
			return copy;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> values = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value)
		{
			values [name] = value;
		}

		public void SetTrigger (string name)
		{
			// The trigger stays set until SetBool clears it, while Unity resets a trigger once a
			// transition uses it.
			values [name] = true;
		}

		public bool GetBool (string name)
		{
			bool value;
			return values.TryGetValue (name, out value) && value;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			// isPlaying stays true for good, since nothing stops the source. In Unity it turns
			// false when the clip ends.
			isPlaying = true;
		}
	}

	public class Camera : Behaviour
	{
		public RenderTexture targetTexture;

		public static Camera main {
			get {
				GameObject tagged = GameObject.FindGameObjectWithTag ("MainCamera");
				return tagged == null ? null : tagged.GetComponent<Camera> ();
			}
		}

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			// Treats the camera as orthographic with half-height 5 and no rotation, ignoring its
			// settings, as Unity would not. For example, (360, 500, 0) on 720 by 1280 gives a
			// point 1.09375 below the camera's centre, at the camera's z.
			float unit = 10f / Screen.height;
			Vector3 centre = transform.position;
			return new Vector3 (centre.x + (position.x - Screen.width / 2f) * unit, centre.y + (position.y - Screen.height / 2f) * unit, centre.z + position.z);
		}

		public void Render ()
		{
		}
	}

	public class Sprite : Object
	{
		public Rect rect;

		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { name = "capture", rect = rect };
		}
	}

	public class Texture2D : Object
	{
		public Texture2D (int width, int height, TextureFormat format, bool mipmap)
		{
		}

		public void ReadPixels (Rect source, int destX, int destY)
		{
		}

		public void Apply ()
		{
		}
	}

	public class RenderTexture : Object
	{
		public static RenderTexture active;

		public RenderTexture (int width, int height, int depth)
		{
		}
	}

	public struct Vector3
	{
		public static readonly Vector3 forward = new Vector3 (0, 0, 1), up = new Vector3 (0, 1, 0), right = new Vector3 (1, 0, 0);

		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator - (Vector3 a)
		{
			return new Vector3 (-a.x, -a.y, -a.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public enum KeyCode { None, Escape }

	public enum TextureFormat { RGB24 }

	public enum LogType { Log }

	public class SerializeField : Attribute
	{
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent (Type requiredComponent)
		{
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame
	{
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
			Application.Raise ("" + message);
		}
	}

	public static class Application
	{
		public delegate void LogCallback (string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceived;

		public static readonly string persistentDataPath = Folder ("persistent"), dataPath = Folder ("data");

		public static int loadedLevel { get; internal set; }

		internal static readonly List<string> captures = new List<string> ();

		public static void LoadLevel (int index)
		{
			Engine.loading = index;
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL " + url);
		}

		public static void Quit ()
		{
			Debug.Log ("Quit");
		}

		/// <summary>
		/// The renderer is not rebuilt: the file is a blank 1x1 PNG, written once the frame is drawn.
		/// </summary>
		public static void CaptureScreenshot (string filename)
		{
			captures.Add (Path.Combine (persistentDataPath, filename));
		}

		internal static void WriteBlankImage (string path)
		{
			Directory.CreateDirectory (Path.GetDirectoryName (path));
			File.WriteAllBytes (path, Convert.FromBase64String ("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4//8/AAX+Av4N70a4AAAAAElFTkSuQmCC"));
		}

		internal static void Raise (string message)
		{
			if (logMessageReceived != null) {
				logMessageReceived (message, "", LogType.Log);
			}
		}

		static string Folder (string name)
		{
			return Directory.CreateDirectory (Path.Combine (Path.GetTempPath (), "game-" + Environment.ProcessId, name)).FullName;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key)
		{
			object value;
			return values.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt (string key, int value)
		{
			// Values live in memory only and are lost when the process ends, unlike Unity, which
			// saves them.
			values [key] = value;
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
		}

		public static bool HasKey (string key)
		{
			return values.ContainsKey (key);
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}

	/// <summary>
	/// The phone's sensors and touches: the host sets them. A button pressed lasts one frame.
	/// </summary>
	public static class Input
	{
		public static Vector3 acceleration;
		public static Vector3 mousePosition;
		public static int mouseButtonDown = -1;
		public static KeyCode key;

		public static bool GetMouseButtonDown (int button)
		{
			return mouseButtonDown == button;
		}

		public static bool GetKey (KeyCode key)
		{
			return key != KeyCode.None && Input.key == key;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width = 720;
		public static int height = 1280;
	}

	public static class Cursor
	{
		public static bool visible;
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max)
		{
			// Math.Clamp throws ArgumentException when min is greater than max, while Unity's
			// Mathf.Clamp does not throw.
			return Math.Clamp (value, min, max);
		}

		public static float Abs (float f)
		{
			return Math.Abs (f);
		}
	}

	public static class WWW
	{
		public static string EscapeURL (string s)
		{
			return WebUtility.UrlEncode (s);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public class SceneManager
	{
	}
}

namespace UnityEngine.Advertisements
{
	public class Advertisement
	{
	}
}
