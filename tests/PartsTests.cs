/*
 * Checks two parts outside any scene. Rotation is built by Spinner, with its private inspector
 * fields set by reflection, and AdsHandler's calls into the Android ads plugin are read from the
 * log.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PartsTests : GameTest
{
	[Fact]
	public void Rotation_WaitsItsDelay_ThenTurnsAtItsSpeed_AndReverseTurnsTheOtherWay ()
	{
		Rotation up = Spinner (Direction.Up, false);
		Rotation back = Spinner (Direction.Forward, true);
		// With a 1 s delay and 90 degrees a second, nothing shows at 1.1 s, 90 degrees show one
		// second later, and reverse about forward gives -90 on z.
		Program.Run (1.1f);
		Assert.Equal (0, up.transform.eulerAngles.y);
		Program.Run (1);
		Assert.Equal (90, up.transform.eulerAngles.y, 2);
		Assert.Equal (-90, back.transform.eulerAngles.z, 2);
	}

	[Fact]
	public void AdsHandler_LoadsTheAdsPlugin_AndAsksItAboutAPackage ()
	{
		AdsHandler.Instance.InitializeAds ();
		Assert.Contains ("Android com.plum.androidlib.AdsClass._instance", log);
		AdsHandler.Instance.loadAndroidNative1 ();
		AdsHandler.Instance.CheckInstalledApp ("com.example.other");
		Assert.Equal ("Android com.plum.androidlib.AdsClass.CheckInstalledApp(com.example.other)", log.Last ());
	}

	/// <summary>
	/// An object turning 90 degrees a second after a second's delay, its fields set as the inspector would.
	/// </summary>
	static Rotation Spinner (Direction direction, bool reverse)
	{
		Rotation spinner = new GameObject ("spinner").AddComponent<Rotation> ();
		foreach (var field in new (string, object)[] { ("direction", direction), ("reverse", reverse), ("speed", 90f), ("delay", 1f) }) {
			// NonPublic finds only non-public fields; a renamed field gives null, and SetValue
			// then throws.
			typeof (Rotation).GetField (field.Item1, BindingFlags.Instance | BindingFlags.NonPublic).SetValue (spinner, field.Item2);
		}
		return spinner;
	}
}
