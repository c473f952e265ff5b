/*
 * Drives the three dressing screens, scenes 3 to 5, through Program's load, pick, tap and run
 * helpers and checks the outcome in the scene. Each screen needs three picks before its next
 * button appears. Next or back then loads the neighbouring scene, and the chosen pieces either go
 * along or are destroyed. Other tests check how the dress screen reads the grill's static sausage
 * choice, and how Drag2 holds, clamps and releases a piece and flags an overlap.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DressTests : GameTest
{
	/// <summary>
	/// Each pick string holds three space-separated words, passed to Program.Pick in order. The
	/// inertTag argument names the carried pieces whose colliders must be off after next; null
	/// skips that check for screen 5, whose next scene is the eat scene.
	/// </summary>
	[Theory]
	[InlineData (3, "veg2", "saladBtn setSalad salad0", "bunBtn setBun bun1", "plateBtn setPlate plate2")]
	[InlineData (4, "sauce2", "sauceBtn setSauce sauce0", "cheeseBtn setCheese cheese1", "matButton setMat mat2")]
	[InlineData (5, null, "addonBtn setAddon addon0", "sideorderBtn setSideorder sideorder1", "bgBtn setBg bg2")]
	public void Screen_ThreePicksShowNextTrayAndSound_AndNextLoadsTheNextScreen (int level, string inertTag, params string[] picks)
	{
		Program.Load (level);
		foreach (string pick in picks) {
			// The next button must be absent before every pick, so only the third pick may show
			// it.
			Assert.Null (GameObject.Find ("nextBtn"));
			string[] words = pick.Split (' ');
			Program.Pick (words [0], words [1], words [2]);
			// A pick must leave time running; only a held Drag2 stops it.
			Assert.Equal (1, Time.timeScale);
		}
		Assert.NotNull (GameObject.Find ("nextBtn"));
		Assert.NotNull (GameObject.Find ("tray"));
		Assert.True (GameObject.Find ("screen").GetComponent<AudioSource> ().isPlaying);
		Program.Tap ("screen", "nextBtn");
		// Next loads the scene numbered one higher, e.g. 3 gives 4.
		Assert.Equal (level + 1, Application.loadedLevel);
		if (inertTag != null) {
			// This runs after the load, so these are the pieces that survived it; with their
			// colliders off they take no mouse events on the new screen.
			Assert.All (GameObject.FindGameObjectsWithTag (inertTag), piece => Assert.False (piece.GetComponent<BoxCollider> ().enabled));
		}
	}

	[Fact]
	public void Dress_ShowsTheGrillsSausage_AndASaladPickAddsASalad ()
	{
		// The grill's choice is a static field, so it is set before loading. Index 2 here must
		// match arr entry 2, whose child 1 sprite sB shows.
		Baking.sausageItem = 2;
		Program.Load (3);
		selection dress = GameObject.FindObjectOfType<selection> ();
		Assert.Same (dress.arr [2].transform.GetChild (1).GetComponent<SpriteRenderer> ().sprite, dress.sB.sprite);
		Program.Pick ("saladBtn", "setSalad", "salad1");
		// Last() takes the final veg2 object found, which the test treats as the salad just added.
		GameObject salad = GameObject.FindGameObjectsWithTag ("veg2").Last ();
		Assert.Same (dress.vegArr [1].transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite, salad.GetComponent<SpriteRenderer> ().sprite);
		// The third argument is a precision in decimal places, so -2.2 is matched to three places.
		Assert.Equal (-2.2f, salad.transform.position.y, 3);
	}

	[Theory]
	[InlineData (3, 2, "veg2 bun2 plate2")]
	[InlineData (4, 3, "sauce2 cheese2 mat2 table2")]
	[InlineData (5, 4, "addon2 sideorder2 bg2")]
	public void Back_DestroysTheCarriedPieces_AndLoadsTheScreenBefore (int level, int before, string tags)
	{
		Program.Load (level);
		// Back loads the previous scene number and must leave no object with any listed tag, e.g.
		// from 4 the sauce, cheese, mat and table pieces.
		Program.Tap ("screen", "backBtn");
		Assert.Equal (before, Application.loadedLevel);
		Assert.All (tags.Split (' '), tag => Assert.Empty (GameObject.FindGameObjectsWithTag (tag)));
	}

	[Fact]
	public void Drag2_StopsTimeWhileHeld_KeepsItsObjectInTheStrip_AndLeavesItWhereReleased ()
	{
		Program.Load (3);
		GameObject veg = GameObject.Find ("vegD");
		// OnMouseDown is sent by hand, as Unity would on a press, and must freeze time while held.
		veg.SendMessage ("OnMouseDown");
		Assert.Equal (0, Time.timeScale);
		// The pointer goes 384 pixels right of and 640 above the centre GameTest sets. The
		// expected 1.9 and -1.8 after 0.1 s are where the strip holds the piece, not where the
		// pointer is.
		Input.mousePosition = new Vector3 (360 + 384, 640 + 640, 0);
		veg.SendMessage ("OnMouseDrag");
		Program.Run (0.1f);
		Assert.Equal (1.9f, veg.transform.position.x, 3);
		Assert.Equal (-1.8f, veg.transform.position.y, 3);
		// Released 128 pixels left of centre, the piece is expected at (0, -2) with time running
		// again.
		Input.mousePosition = new Vector3 (360 - 128, 640, 0);
		veg.SendMessage ("OnMouseUp");
		Program.Run (0.1f);
		Assert.Equal (0, veg.transform.position.x, 3);
		Assert.Equal (-2, veg.transform.position.y, 3);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void VegH_FlagsContactWhileAColliderOverlaps ()
	{
		Program.Load (3);
		GameObject veg = GameObject.Find ("vegD");
		Collider salad = GameObject.Find ("salad").GetComponent<BoxCollider> ();
		// Enter and exit are sent by hand with the salad's collider, so vs follows the overlap
		// without any physics step.
		veg.SendMessage ("OnTriggerEnter", salad);
		Assert.True (veg.GetComponent<Drag2> ().vs);
		veg.SendMessage ("OnTriggerExit", salad);
		Assert.False (veg.GetComponent<Drag2> ().vs);
	}
}
