/*
 * Plays the grill scene, 2, where coal, oil and match must be dropped in that order, with
 * stepSwitch counting the steps from 1. After the match the sausage picker opens, and a locked
 * entry raises the purchase dialog. A pick records Input.acceleration in
 * Baking.accelerationAtPick, and cooking starts only after a later change in tilt. Other tests
 * cover drops out of turn, the parrot button, Drag's events and sorting order, and a carried piece
 * surviving a scene load.
 */
using UnityEngine;
using Xunit;

public class GrillTests : GameTest
{
	[Fact]
	public void Grill_TakesCoalOilAndMatchInTurn_ThenASausage_AndCooksOnATilt ()
	{
		Program.Load (2);
		Baking grill = GameObject.FindObjectOfType<Baking> ();
		Program.Drop ("coal");
		// Coal moves the step from 1 to 2 at once.
		Assert.Equal (2, grill.stepSwitch);
		Program.Drop ("oil");
		// The oil step takes time: still 2 after 1.5 s and 3 after a further 0.6 s, so it ends
		// between 1.5 and 2.1 s after the drop.
		Program.Run (1.5f);
		Assert.Equal (2, grill.stepSwitch);
		Program.Run (0.6f);
		Assert.Equal (3, grill.stepSwitch);
		Program.Drop ("match");
		Assert.Equal (4, grill.stepSwitch);
		Program.Run (1);
		// A second after the match the grill has moved to y -1.11 and the sausage button is
		// showing.
		Assert.Equal (-1.11f, GameObject.Find ("grill").transform.position.y, 3);
		Assert.True (grill.sbtn.activeSelf);
		Program.Tap ("screen", "selectSausage");
		// Opening the picker stops time until a sausage is chosen.
		Assert.Equal (0, Time.timeScale);
		// With the market unpaid, entry 4 opens the purchase dialog instead of being picked.
		Program.Tap ("screen", "setSausage", grill.sausageArr [4]);
		Assert.True (grill.inappD.activeSelf);
		Program.Tap ("screen", "closeInApp");
		// At pick time the phone reads straight down its y axis, and the assertions below expect
		// that reading stored as y -1.
		Input.acceleration = new Vector3 (0, -1, 0);
		GameObject pick = grill.sausageArr [1];
		Program.Tap ("screen", "setSausage", pick);
		// A pick copies child 0's sprite to sausageSet and child 1's to sausageSet2. It also
		// stores index 1 as the static sausageItem that the dress screen reads.
		Assert.Same (pick.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite, grill.sausageSet.GetComponent<SpriteRenderer> ().sprite);
		Assert.Same (pick.transform.GetChild (1).GetComponent<SpriteRenderer> ().sprite, grill.sausageSet2.GetComponent<SpriteRenderer> ().sprite);
		Assert.Equal (1, Baking.sausageItem);
		Assert.Equal (-1, Baking.accelerationAtPick.y);
		Assert.Equal (5, grill.stepSwitch);
		Assert.Equal (1, Time.timeScale);
		Animator cook = grill.ac.cook.GetComponent<Animator> ();
		Program.Run (0.2f);
		// With the reading unchanged since the pick, 0.2 s pass without cooking.
		Assert.False (cook.GetBool ("cSwitch"));
		// A reading mostly along -z turns cooking on within one 0.1 s frame and hides the tilt
		// hint.
		Input.acceleration = new Vector3 (0, -0.2f, -0.98f);
		Program.Run (0.1f);
		Assert.True (cook.enabled && cook.GetBool ("cSwitch"));
		Assert.False (grill.tiltingA.activeSelf);
		// After nxtbtn is switched on directly, 0.2 s later the step is 7, the plate and
		// completion sound are showing, and no smoke is left.
		grill.nxtbtn.SetActive (true);
		Program.Run (0.2f);
		Assert.Equal (7, grill.stepSwitch);
		Assert.True (grill.pathkhay.activeSelf && grill.Completion.isPlaying);
		Assert.Null (GameObject.Find ("smoke"));
		Program.Tap ("screen", "nextBtn");
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void Grill_WaitsForATilt_WhenTheSausageIsPickedWithThePhoneTippedForward ()
	{
		Program.Load (2);
		Baking grill = GameObject.FindObjectOfType<Baking> ();
		// Picked while tipped forward (y 0.6, z -0.8), the sausage does not cook until the reading
		// becomes flat at (0, 0, -1).
		Input.acceleration = new Vector3 (0, 0.6f, -0.8f);
		Program.Tap ("screen", "setSausage", grill.sausageArr [1]);
		Program.Run (0.2f);
		Animator cook = grill.ac.cook.GetComponent<Animator> ();
		Assert.False (cook.GetBool ("cSwitch"));
		Input.acceleration = new Vector3 (0, 0, -1);
		Program.Run (0.1f);
		Assert.True (cook.GetBool ("cSwitch"));
	}

	[Fact]
	public void Grill_IgnoresADropOutOfTurn ()
	{
		Program.Load (2);
		Program.Drop ("oil");
		// Both drops are out of turn, so the step stays 1 and both sprites stay visible.
		Program.Drop ("match");
		Assert.Equal (1, GameObject.FindObjectOfType<Baking> ().stepSwitch);
		Assert.True (GameObject.Find ("oil").GetComponent<SpriteRenderer> ().enabled);
		Assert.True (GameObject.Find ("match").GetComponent<SpriteRenderer> ().enabled);
	}

	[Fact]
	public void Grill_ParrotButtonScalesTheParrot_AndBackLoadsTheMenu ()
	{
		Program.Load (2);
		Program.Tap ("screen", "parrotBtn");
		Program.Run (0.6f);
		// The parrot's scale reaches 1.5 within 0.6 s.
		Assert.Equal (1.5f, GameObject.FindGameObjectWithTag ("parrot").transform.localScale.x, 3);
		Program.Tap ("screen", "backBtn");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void Drag_FollowsThePointerDrawnOnTop_SnapsBackOnRelease_AndRaisesItsEvents ()
	{
		Program.Load (2);
		GameObject coal = GameObject.Find ("coal");
		Drag drag = coal.GetComponent<Drag> ();
		string events = "";
		drag.ActionDownEvent += () => events += "down ";
		drag.ActionMoveEvent += () => events += "move ";
		drag.ActionUpEvent += () => events += "up";
		coal.SendMessage ("OnMouseDown");
		// A held piece is drawn at sorting order 20 and goes back to 13 on release.
		Assert.Equal (20, coal.GetComponent<Renderer> ().sortingOrder);
		Input.mousePosition = new Vector3 (360 + 128, 640, 0);
		coal.SendMessage ("OnMouseDrag");
		// Moving the pointer 128 pixels right puts the coal at x -0.5; on release it returns to x
		// -1.5, one unit per 128 pixels.
		Assert.Equal (-0.5f, coal.transform.position.x, 3);
		Assert.Equal (-3, coal.transform.position.y, 3);
		coal.SendMessage ("OnMouseUp");
		Assert.Equal (-1.5f, coal.transform.position.x, 3);
		Assert.Equal (13, coal.GetComponent<Renderer> ().sortingOrder);
		// One drag raises down, move and up once each, in that order.
		Assert.Equal ("down move up", events);
	}

	[Fact]
	public void Dummy_KeepsItsPieceThroughALevelLoad ()
	{
		Program.Load (2);
		GameObject sausage = GameObject.FindGameObjectWithTag ("sausage2");
		Program.Tap ("screen", "nextBtn");
		Assert.Equal (3, Application.loadedLevel);
		// Same means the very instance from scene 2; grillSausage has no such survival.
		Assert.Same (sausage, GameObject.FindGameObjectWithTag ("sausage2"));
		Assert.Null (GameObject.Find ("grillSausage"));
	}

	[Fact]
	public void Close_HidesThePurchaseDialog ()
	{
		// Here, as in the UnlockTests purchase tests, the menu loads before the grill in the runs
		// that tap inAppDialog by name.
		Program.Load (1);
		Program.Load (2);
		Program.Tap ("screen", "setSausage", GameObject.FindObjectOfType<Baking> ().sausageArr [5]);
		Program.Tap ("inAppDialog", "closeInApp");
		// Find sees only active objects, so this holds whether the dialog was hidden or destroyed.
		Assert.Null (GameObject.Find ("inAppDialog"));
	}
}
