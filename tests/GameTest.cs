using System;
using System.Collections.Generic;
using Soomla.Store;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh on the example's scenes: no objects, no saved prefs, the market
/// unpaid. The log lines are kept.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly List<string> log = new List<string> ();

	protected GameTest ()
	{
		Engine.Reset ();
		PlayerPrefs.DeleteAll ();
		SoomlaStore.marketPays = false;
		Input.mousePosition = new Vector3 (360, 640, 0);
		Scenes.Register ();
		Application.logMessageReceived += Keep;
	}

	public void Dispose ()
	{
		Application.logMessageReceived -= Keep;
	}

	void Keep (string condition, string stackTrace, LogType type)
	{
		log.Add (condition);
	}

	/// <summary>
	/// Picks a background on the extras screen and goes on to the eat scene.
	/// </summary>
	protected static eating Eat ()
	{
		Program.Load (5);
		Program.Pick ("bgBtn", "setBg", "bg1");
		Program.Tap ("screen", "nextBtn");
		Program.Run (0.1f);
		return GameObject.FindObjectOfType<eating> ();
	}
}
