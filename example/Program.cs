/*
 * Plays the game from the splash to the eating scene by sending scripts the messages that a
 * player's taps, drags and tilts would raise. Between steps it runs frames so that Start, Update,
 * coroutines, screen captures and level loads take effect, then prints the level and one state
 * value. Time passes only through Run, which every helper but Say ends with. Objects are found by
 * name among active objects only, so each step relies on what earlier steps showed, hid or loaded.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The host's part: loads the splash and plays the game through with the frame loop, as a player's taps,
/// drags and tilts would, printing one line a step.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Scenes.Register ();
		Input.acceleration = new Vector3 (0, -1, 0);
		Load (0);
		Run (1.1f);
		Say ("splash", "leaves shown: " + GameObject.Find ("leaf_1").GetComponent<SpriteRenderer> ().enabled);
		Run (3.1f);
		Say ("menu", "rating counter " + PlayerPrefs.GetInt ("RatingDialog"));
		Tap ("menu", "playbtn");
		Run (0.1f);
		Baking grill = GameObject.FindObjectOfType<Baking> ();
		Drop ("coal");
		Say ("coal dropped", "stepSwitch " + grill.stepSwitch);
		Drop ("oil");
		Run (2.1f);
		Say ("oil poured", "stepSwitch " + grill.stepSwitch);
		Drop ("match");
		Say ("match dropped", "stepSwitch " + grill.stepSwitch + ", sausage button shown: " + grill.sbtn.activeSelf);
		Tap ("screen", "selectSausage");
		Say ("sausage dialog", "time scale " + Time.timeScale);
		Tap ("screen", "setSausage", GameObject.Find ("sausage4"));
		Say ("locked sausage", "purchase dialog open: " + grill.inappD.activeSelf);
		Tap ("inAppDialog", "unlockSausages");
		Say ("unlock sausages", "unlocksausage " + PlayerPrefs.GetInt ("unlocksausage"));
		Tap ("screen", "closeInApp");
		Tap ("screen", "setSausage", GameObject.Find ("sausage1"));
		Say ("sausage picked", "Baking.sausageItem " + Baking.sausageItem + ", stepSwitch " + grill.stepSwitch);
		Input.acceleration = new Vector3 (0, -0.2f, -0.98f);
		Run (0.1f);
		Say ("phone tilted", "cooking: " + grill.ac.cook.GetComponent<Animator> ().GetBool ("cSwitch"));
		grill.nxtbtn.SetActive (true);
		Run (0.2f);
		Say ("cooked", "stepSwitch " + grill.stepSwitch + ", tray shown: " + grill.pathkhay.activeSelf);
		Tap ("screen", "nextBtn");
		Run (0.1f);
		Pick ("saladBtn", "setSalad", "salad0");
		Pick ("bunBtn", "setBun", "bun1");
		Pick ("plateBtn", "setPlate", "plate2");
		Next ("salad, bun and plate picked");
		Pick ("sauceBtn", "setSauce", "sauce0");
		Pick ("cheeseBtn", "setCheese", "cheese1");
		Pick ("matButton", "setMat", "mat2");
		Next ("sauce, cheese and mat picked");
		Pick ("addonBtn", "setAddon", "addon0");
		Pick ("sideorderBtn", "setSideorder", "sideorder1");
		Pick ("bgBtn", "setBg", "bg2");
		Next ("add-on, side order and background picked");
		Tap ("screen", "eatUp");
		// On the 720 by 1280 screen, with the camera at (0, 0, -10), this is world (0, -0.3125,
		// -10). The press set next lasts one frame, since every frame ends by clearing it.
		Input.mousePosition = new Vector3 (360, 600, 0);
		Input.mouseButtonDown = 0;
		Run (0.1f);
		Say ("bite", "dish shown: " + GameObject.Find ("dish").GetComponent<SpriteRenderer> ().enabled);
		Tap ("screen", "setScreen");
		Say ("screenshot", "buttons hidden: " + (GameObject.Find ("home") == null) + ", written: " + File.Exists (Path.Combine (Application.persistentDataPath, "Screenshot.png")));
		Run (1.1f);
		Tap ("FinalSceneObject", "CaptureButtonUp");
		Tap ("FinalSceneObject", "screenShotCapture");
		Say ("photo", "album: " + Directory.GetFiles (Path.Combine (Application.persistentDataPath, "Album")).Length + " file(s)");
		Tap ("screen", "homeBtn");
		Run (0.1f);
		Say ("home", "pieces left: " + GameObject.FindGameObjectsWithTag ("bg2").Length);
	}

	public static void Run (float seconds)
	{
		// Runs frames of 0.1 seconds, round(seconds / 0.1) of them: for 1.1, t takes 0.05, 0.15,
		// ..., 1.05, which gives 11 frames, and 0.1 gives one. Starting half a step in keeps float
		// error in t from adding or dropping a frame.
		for (float t = 0.05f; t < seconds; t += 0.1f) {
			Engine.Frame (0.1f);
		}
	}

	/// <summary>
	/// Loads the level and runs it to its first Update.
	/// </summary>
	public static void Load (int level)
	{
		// The level is only noted here. The first frame builds its scene at the frame's end, and
		// the second calls Start, then Update, on the new scripts.
		Application.LoadLevel (level);
		Run (0.2f);
	}

	public static void Tap (string name, string method, object value = null)
	{
		// Find sees active objects only, so tapping a hidden or missing name gives null and
		// throws. The frame after the message lets the coroutines, destroys and loads that it
		// asked for run.
		GameObject.Find (name).SendMessage (method, value);
		Run (0.1f);
	}

	/// <summary>
	/// Drags the grill's tool over the bowl, where its collider meets the bowl's, and lets it go.
	/// </summary>
	public static void Drop (string tool)
	{
		GameObject item = GameObject.Find (tool);
		item.SendMessage ("OnMouseDown");
		Input.mousePosition = new Vector3 (360, 500, 0);
		item.SendMessage ("OnMouseDrag");
		// The frame loop raises no trigger events, so the bowl's OnTriggerEnter is sent here with
		// the tool's collider, between the drag and the release.
		GameObject.Find ("bowl").SendMessage ("OnTriggerEnter", item.GetComponent<BoxCollider> ());
		item.SendMessage ("OnMouseUp");
		Run (0.1f);
	}

	public static void Pick (string open, string set, string item)
	{
		Tap ("screen", open);
		Tap ("screen", set, GameObject.Find (item));
	}

	static void Next (string step)
	{
		Say (step, "next shown: " + GameObject.Find ("nextBtn").activeSelf);
		Tap ("screen", "nextBtn");
		Run (0.1f);
	}

	static void Say (string step, string state)
	{
		Console.WriteLine ("[level " + Application.loadedLevel + "] " + step + ": " + state);
	}
}
