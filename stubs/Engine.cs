// Stand-in for the Unity player's frame loop: the host registers a builder for each scene and drives the game
// with Frame. Not a Unity API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float until;
			public bool endOfFrame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> destroying = new List<Object> ();
		internal static int? loading;
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action> ();
		static float time;
		static int frame;

		public static void Register (int level, Action build)
		{
			scenes [level] = build;
		}

		/// <summary>
		/// One frame of the given length: Start where due, Update, coroutines, the screen captures asked for,
		/// the end of the frame, Destroy, then a LoadLevel asked for.
		/// </summary>
		public static void Frame (float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			List<MonoBehaviour> behaviours = objects.SelectMany (g => g.components).OfType<MonoBehaviour> ().ToList ();
			foreach (MonoBehaviour behaviour in behaviours.Where (b => !b.started)) {
				if (Runs (behaviour)) {
					behaviour.started = true;
					Call (behaviour, "Start", null);
				}
			}
			foreach (MonoBehaviour behaviour in behaviours) {
				if (behaviour.started && Runs (behaviour)) {
					Call (behaviour, "Update", null);
				}
			}
			Resume (false);
			foreach (string path in Application.captures) {
				Application.WriteBlankImage (path);
				Debug.Log ("Screen captured to " + path);
			}
			Application.captures.Clear ();
			Resume (true);
			foreach (Object obj in destroying.ToList ()) {
				Remove (obj);
			}
			destroying.Clear ();
			Input.mouseButtonDown = -1;
			if (loading != null) {
				foreach (GameObject g in objects.Where (g => g.transform.parent == null && !g.kept).ToList ()) {
					Remove (g);
				}
				Application.loadedLevel = loading.Value;
				loading = null;
				scenes [Application.loadedLevel] ();
			}
		}

		/// <summary>
		/// Empties the scene and the engine's state, for a new run.
		/// </summary>
		public static void Reset ()
		{
			objects.Clear ();
			destroying.Clear ();
			routines.Clear ();
			Application.captures.Clear ();
			loading = null;
			Time.timeScale = 1;
			Input.key = KeyCode.None;
		}

		internal static IEnumerable<GameObject> Active ()
		{
			return objects.Where (g => g.activeInHierarchy);
		}

		/// <summary>
		/// Calls the method, public or private, with the value where it takes one; an IEnumerator it returns
		/// runs as a coroutine. False where the behaviour has no such method.
		/// </summary>
		internal static bool Call (MonoBehaviour behaviour, string name, object value)
		{
			MethodInfo method = behaviour.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) {
				return false;
			}
			object[] arguments = method.GetParameters ().Length == 0 ? null : new [] { value };
			IEnumerator routine = method.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null) as IEnumerator;
			if (routine != null) {
				Start (behaviour, routine);
			}
			return true;
		}

		internal static void Start (MonoBehaviour owner, IEnumerator body)
		{
			Step (new Routine { owner = owner, body = body });
		}

		static bool Runs (MonoBehaviour behaviour)
		{
			return behaviour.enabled && !behaviour.destroyed && behaviour.gameObject.activeInHierarchy;
		}

		static void Step (Routine routine)
		{
			routines.Remove (routine);
			if (!routine.body.MoveNext ()) {
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.frame = frame;
			routine.until = wait == null ? time : time + wait.seconds;
			routine.endOfFrame = routine.body.Current is WaitForEndOfFrame;
			routines.Add (routine);
		}

		static void Resume (bool endOfFrame)
		{
			foreach (Routine routine in routines.ToList ()) {
				if (routine.owner.destroyed || !routine.owner.gameObject.activeInHierarchy) {
					routines.Remove (routine);
				} else if (routine.endOfFrame == endOfFrame && (endOfFrame || routine.frame < frame && time >= routine.until - 0.0001f)) {
					Step (routine);
				}
			}
		}

		static void Remove (Object obj)
		{
			obj.destroyed = true;
			Component component = obj as Component;
			if (component != null) {
				component.gameObject.components.Remove (component);
			}
			GameObject g = obj as GameObject;
			if (g == null) {
				return;
			}
			foreach (Transform child in g.transform.children.ToList ()) {
				Remove (child.gameObject);
			}
			g.transform.SetParent (null);
			g.components.ForEach (c => c.destroyed = true);
			objects.Remove (g);
		}
	}
}
