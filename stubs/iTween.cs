// Stand-in for iTween, the tweening library: a small working tween of a transform's scale, position or
// rotation, run each frame as a component of its target.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutElastic, easeInOutBounce }

	public enum LoopType { none, pingPong }

	string kind;
	Hashtable args;
	Vector3 from, to;
	float time, delay, elapsed;
	/// <summary>
	/// With no easeType given the ease stays linear here, unlike iTween, whose default ease is
	/// easeOutExpo.
	/// </summary>
	EaseType ease;
	LoopType loop;
	bool begun;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		// An odd count of arguments silently drops the last one in this stub, while iTween's Hash
		// logs an error and returns null.
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table [args [i]] = args [i + 1];
		}
		return table;
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, args, "scale", false);
	}

	public static void ScaleFrom (GameObject target, Hashtable args)
	{
		Launch (target, args, "scale", true);
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, args, "move", false);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch (target, args, "rotate", false);
	}

	/// <summary>
	/// The same request for a running tween leaves it running; another of its kind replaces it.
	/// </summary>
	static void Launch (GameObject target, Hashtable args, string kind, bool from)
	{
		foreach (iTween running in target.components.OfType<iTween> ().Where (t => t.enabled && t.kind == kind).ToList ()) {
			if (running.args.Count == args.Count && args.Keys.Cast<object> ().All (k => Equals (running.args [k], args [k]))) {
				return;
			}
			running.enabled = false;
			Destroy (running);
		}
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		Vector3 current = tween.Value;
		Vector3 given = new Vector3 (Number (args, "x", current.x), Number (args, "y", current.y), Number (args, "z", current.z));
		tween.to = from ? current : given;
		if (from) {
			tween.Value = given;
		}
		tween.time = Number (args, "time", 1);
		tween.delay = Number (args, "delay", 0);
		if (args ["easeType"] is EaseType) {
			tween.ease = (EaseType)args ["easeType"];
		}
		if (args ["loopType"] is LoopType) {
			tween.loop = (LoopType)args ["loopType"];
		}
	}

	static float Number (Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	Vector3 Value {
		get { return kind == "scale" ? transform.localScale : kind == "move" ? transform.position : transform.eulerAngles; }
		set {
			if (kind == "scale") {
				transform.localScale = value;
			} else if (kind == "move") {
				transform.position = value;
			} else {
				transform.eulerAngles = value;
			}
		}
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) {
			return;
		}
		if (!begun) {
			begun = true;
			from = Value;
		}
		float t = (elapsed - delay) / time;
		if (loop == LoopType.pingPong) {
			t %= 2;
			t = t > 1 ? 2 - t : t;
		} else if (t >= 1) {
			t = 1;
			enabled = false;
			Destroy (this);
		}
		Value = from + (to - from) * Ease (t);
	}

	float Ease (float t)
	{
		if (ease == EaseType.easeOutElastic) {
			return t == 0 || t == 1 ? t : (float)(Math.Pow (2, -10 * t) * Math.Sin ((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
		}
		if (ease == EaseType.easeInOutBounce) {
			return t < 0.5f ? (1 - Bounce (1 - 2 * t)) / 2 : (1 + Bounce (2 * t - 1)) / 2;
		}
		return t;
	}

	static float Bounce (float t)
	{
		if (t < 1 / 2.75f) {
			return 7.5625f * t * t;
		}
		if (t < 2 / 2.75f) {
			t -= 1.5f / 2.75f;
			return 7.5625f * t * t + 0.75f;
		}
		if (t < 2.5f / 2.75f) {
			t -= 2.25f / 2.75f;
			return 7.5625f * t * t + 0.9375f;
		}
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}
