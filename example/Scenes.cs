/*
 * Builds the game's seven levels. Register gives the frame loop one builder per level index, from
 * 0 for the splash to 6 for the eating scene. Each builder creates the named and tagged objects,
 * the parent and child links and the field values that its level's scripts read. A builder runs at
 * the end of the frame that loaded its level, after the previous level's root objects that were
 * not kept are removed. Small helpers that return the object they were given let each line nest
 * creation, components and hiding.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part of the seven scenes: each builder makes just the objects, names, tags, children and
/// fields that the scripts look up or have set. Blank sprites stand in for the art.
/// </summary>
public static class Scenes
{
	public static void Register ()
	{
		ConsoliAds.Instance.moreFunURL = "https://example.com/more-games";
		ConsoliAds.Instance.supportEmail = "support@example.com";
		ConsoliAds.Instance.rateUsURL = "market://details?id=com.example.game";
		// Indices must match those passed to LoadLevel. Frame calls the builder by indexing this
		// table, so loading an index with no builder throws KeyNotFoundException, and registering
		// an index twice keeps the later builder.
		Engine.Register (0, Splash);
		Engine.Register (1, Menu);
		Engine.Register (2, Grill);
		Engine.Register (3, Dress);
		Engine.Register (4, Sauces);
		Engine.Register (5, Extras);
		Engine.Register (6, Eat);
	}

	static void Splash ()
	{
		Art ("logo").AddComponent<VelnoNix_Splash> ();
		Art ("leaf_1").GetComponent<SpriteRenderer> ().enabled = false;
		Art ("leaf_2").GetComponent<SpriteRenderer> ().enabled = false;
	}

	static void Menu ()
	{
		MainMenu menu = Obj ("menu").AddComponent<MainMenu> ();
		menu.playbtn1 = Art ("playbtn");
		menu.moreapps1 = Art ("moreapps");
		menu.title1 = Art ("title");
		menu.removeads1 = Art ("removeads");
		Art ("rays").AddComponent<Rotation> ();
		string[] keys = { "unlockaddon", "unlockall", "unlockbun", "unlockcheese", "unlockmat", "unlockplate", "unlocksauce",
			"unlocksausage", "unlocksideorder", "unlockvegetable", "unlockwallpaper", "removeads" };
		// Makes twelve items in the order of keys, each with the purchase id "item." plus its key,
		// such as "item.unlocksausage". SoomlaCore turns them into goods in the same order, and
		// BuyItem finds a good only by this exact id.
		Obj ("store").AddComponent<SoomlaManager> ().inAppItem = keys.Select (k => new Items { purchaseId = "item." + k }).ToArray ();
		Dialog ("RatingDialog").AddComponent<Rating> ();
		Dialog ("ExitDialog").AddComponent<ExitDialog> ();
		RewardedVideo video = Dialog ("RewardedVideo").AddComponent<RewardedVideo> ();
		video.TargetObject = menu.gameObject;
		video.onVideoCompeletedMessage = "restorebtn";
		PurchaseDialog ().AddComponent<purchasesFoo2> ();
	}

	static void Grill ()
	{
		MainCamera ();
		Sound ();
		Baking grill = Obj ("screen").AddComponent<Baking> ();
		// Gives three children per sausage button, so by the Picker layout child 2 of each button
		// is its lock overlay. The dialog comes back through the out argument straight into the
		// grill's field.
		grill.sausageArr = Picker ("sausage", 3, out grill.dialogS);
		grill.sbtn = Hidden (Art ("sausagebtn"));
		grill.nxtbtn = Hidden (Art ("nextBtn"));
		grill.sausageSet = Art ("grillSausage");
		grill.sausageSet2 = Piece ("sausage", "sausage2");
		grill.tiltingA = Hidden (Art ("tilting"));
		grill.tutorial1 = Art ("tutorial1");
		grill.tutorial2 = Hidden (With<Animator> (Art ("tutorial2")));
		Art ("hand", grill.tutorial2);
		grill.inappD = PurchaseDialog ();
		grill.pathkhay = Hidden (Art ("tray"));
		grill.Completion = grill.gameObject.AddComponent<AudioSource> ();
		grill.lockC = true;
		// The three tools sit in a row at y -3, at x -1.5, 0 and 1.5. Each is tagged with its own
		// name and carries the BoxCollider that the host's Drop hands to the bowl.
		Tool ("coal", -1.5f);
		grill.oilBottle = Tool ("oil", 0);
		Tool ("match", 1.5f);
		Art ("grill").transform.position = new Vector3 (0.11f, 3, 0);
		Art ("smoke");
		// The accelerometer script is given the same objects that the grill script holds, the
		// grill sausage and the tilt hint, so showing or hiding one through either script changes
		// it for both.
		grill.ac = Obj ("accelerometer").AddComponent<Acclerometer> ();
		grill.ac.parrot = Art ("parrot", null, "parrot");
		grill.ac.sausage1 = grill.sausageSet;
		grill.ac.cook = Obj ("cook");
		grill.ac.cook.AddComponent<Animator> ().enabled = false;
		grill.ac.tiltingB = grill.tiltingA;
		bowlColl bowl = Obj ("bowl").AddComponent<bowlColl> ();
		bowl.coal2 = Hidden (Art ("coal2"));
		bowl.bottle2 = Hidden (With<Animator> (Art ("bottle2")));
		bowl.fire = Hidden (With<AudioSource> (With<Animator> (Art ("fire"))));
		bowl.var = grill;
	}

	static void Dress ()
	{
		MainCamera ();
		Sound ();
		selection dress = Obj ("screen").AddComponent<selection> ();
		dress.vegArr = Picker ("salad", 2, out dress.vegDialog);
		dress.bunArr = Picker ("bun", 4, out dress.bunDialog);
		dress.plateArr = Picker ("plate", 2, out dress.plateDialog);
		// Only the buttons are kept. Their dialog still exists under the name sausageArtDialog,
		// hidden, and no field points to it.
		dress.arr = Picker ("sausageArt", 3, out _);
		dress.sB = Art ("sausageOnBun").GetComponent<SpriteRenderer> ();
		dress.salad = With<BoxCollider> (Piece ("salad", "veg2"));
		dress.bunTop = Piece ("bunTop", "bun2").GetComponent<SpriteRenderer> ();
		dress.bunBott = Piece ("bunBottom", "bun2").GetComponent<SpriteRenderer> ();
		dress.plateSet = Piece ("plate", "plate2").GetComponent<SpriteRenderer> ();
		dress.nxtbtn = Hidden (Art ("nextBtn"));
		dress.inappD = PurchaseDialog ();
		dress.pathakhay = Hidden (Art ("tray"));
		dress.completionSound = dress.gameObject.AddComponent<AudioSource> ();
		dress.vegD = With<BoxCollider> (Art ("vegD"));
		dress.vegD.transform.position = new Vector3 (1, -2, 0);
		dress.vegD.AddComponent<vegH> ().dg = dress.vegD.AddComponent<Drag2> ();
		Art ("bunbtn");
		Art ("platebtn");
		Art ("saladbtn");
	}

	/// <summary>
	/// No camera is built for this level or the next, so Camera.main finds an object tagged
	/// MainCamera here only if one was kept through the load.
	/// </summary>
	static void Sauces ()
	{
		Sound ();
		selection2 sauces = Obj ("screen").AddComponent<selection2> ();
		sauces.sauceArr = Picker ("sauce", 2, out sauces.sauceDialog);
		sauces.cheeseArr = Picker ("cheese", 2, out sauces.cheeseDialog);
		sauces.matArr = Picker ("mat", 2, out sauces.matDialog);
		sauces.sauce = With<BoxCollider> (Piece ("sauce", "sauce2")).GetComponent<SpriteRenderer> ();
		sauces.cheese = Piece ("cheese", "cheese2").GetComponent<SpriteRenderer> ();
		sauces.mat = Piece ("mat", "mat2").GetComponent<SpriteRenderer> ();
		Piece ("table", "table2");
		sauces.nxtBtn = Hidden (Art ("nextBtn"));
		sauces.inappD = PurchaseDialog ();
		sauces.pathakhay = Hidden (Art ("tray"));
		sauces.completionSound = sauces.gameObject.AddComponent<AudioSource> ();
		Art ("cheeseBtn");
		Art ("matBtn");
		Art ("sauceBtn");
	}

	static void Extras ()
	{
		Sound ();
		selection3 extras = Obj ("screen").AddComponent<selection3> ();
		extras.addonArr = Picker ("addon", 2, out extras.addonDialog);
		extras.sideArr = Picker ("sideorder", 2, out extras.sideorderDialog);
		extras.bgArr = Picker ("bg", 2, out extras.bgDialog);
		extras.addon = Piece ("addon", "addon2").GetComponent<SpriteRenderer> ();
		extras.sideorder = Piece ("sideorder", "sideorder2").GetComponent<SpriteRenderer> ();
		extras.bg = Piece ("bg", "bg2").GetComponent<SpriteRenderer> ();
		extras.nxtBtn = Hidden (Art ("nextBtn"));
		extras.inappD = PurchaseDialog ();
		extras.pathkhay = Hidden (Art ("tray"));
		extras.completionSound = extras.gameObject.AddComponent<AudioSource> ();
		Art ("addonBtn");
		Art ("bgBtn");
		Art ("sideOrderBtn");
	}

	static void Eat ()
	{
		MainCamera ().AddComponent<TakeScreenShot> ();
		eating eat = Obj ("screen").AddComponent<eating> ();
		eat.ms = With<eatG> (With<tk2dButton> (Art ("dish"))).AddComponent<masK> ();
		eat.ms.myMask = Art ("bite");
		// One hidden eatTxt object is shared: the chained assignment gives the mask script and the
		// eating script the same reference.
		eat.ms.eatTxt = eat.eatTxt = Hidden (Art ("eatTxt"));
		eat.playAg = Art ("playAgain");
		eat.eat = Art ("eat");
		eat.shot = Art ("shot");
		eat.home = Art ("home");
		eat.playAgS = Hidden (Art ("playAgainCover"));
		eat.homeS = Art ("homeCover");
		eat.wallTxt = Hidden (Art ("wallTxt"));
		GameObject photo = With<CaptureAndSave> (Obj ("FinalSceneObject"));
		photo.AddComponent<FSCMainScript> ().btn = Art ("captureBtn");
		Art ("screenshot");
	}

	static GameObject Obj (string name, GameObject parent = null, string tag = "Untagged")
	{
		GameObject g = new GameObject (name) { tag = tag };
		// The tag is set before parenting. A null parent leaves the object at the root, where the
		// next level load removes it unless it has been kept.
		g.transform.SetParent (parent == null ? null : parent.transform);
		return g;
	}

	static GameObject Art (string name, GameObject parent = null, string tag = "Untagged")
	{
		GameObject g = Obj (name, parent, tag);
		g.AddComponent<SpriteRenderer> ().sprite = new Sprite { name = name };
		return g;
	}

	static GameObject With<T> (GameObject g) where T : Component, new()
	{
		// The new() constraint is needed because AddComponent creates T with its parameterless
		// constructor. The component is dropped and the object returned so that calls nest, as in
		// With<AudioSource> (With<Animator> (Art ("fire"))).
		g.AddComponent<T> ();
		return g;
	}

	static GameObject Hidden (GameObject g)
	{
		// Only activeSelf changes. Children keep their own flag but count as inactive in the
		// hierarchy, so Find and the frame loop skip them until this object is shown again.
		g.SetActive (false);
		return g;
	}

	/// <summary>
	/// A piece of the dish that lives on into the eat scene.
	/// </summary>
	static GameObject Piece (string name, string tag)
	{
		return With<dummy> (Art (name, null, tag));
	}

	/// <summary>
	/// A hidden dialog of six item buttons, numbered 0 to 5, each with its children; the last child is the
	/// lock overlay.
	/// </summary>
	static GameObject[] Picker (string item, int children, out GameObject dialog)
	{
		// An out parameter cannot be used inside a lambda, so the dialog is also held in the local
		// parent that the Select body captures.
		GameObject parent = dialog = Hidden (Obj (item + "Dialog"));
		// Button i is named item plus i, and its children item plus i, "_" and c. With item "bun"
		// and four children, button 3 is "bun3", with children "bun3_0" to "bun3_3".
		return Enumerable.Range (0, 6).Select (i => {
			GameObject button = Art (item + i, parent);
			button.AddComponent<tk2dButton> ().itemName = i;
			for (int c = 0; c < children; c++) {
				Art (item + i + "_" + c, button);
			}
			return button;
		}).ToArray ();
	}

	static GameObject Tool (string name, float x)
	{
		GameObject tool = With<Drag> (With<AudioSource> (With<BoxCollider> (Art (name, null, name))));
		tool.transform.position = new Vector3 (x, -3, 0);
		return tool;
	}

	static GameObject MainCamera ()
	{
		GameObject camera = With<Camera> (Obj ("tk2dCamera", null, "MainCamera"));
		camera.transform.position = new Vector3 (0, 0, -10);
		return camera;
	}

	static void Sound ()
	{
		With<AudioSource> (Obj ("selectionSound", null, "selectionSound"));
	}

	static GameObject PurchaseDialog ()
	{
		return With<close> (With<purchaseFunc> (Hidden (Obj ("inAppDialog"))));
	}

	/// <summary>
	/// A dialog waiting off screen, with the text that its script draws on top.
	/// </summary>
	static GameObject Dialog (string name)
	{
		GameObject dialog = Obj (name);
		dialog.transform.position = new Vector3 (500, 500, 0);
		Art ("text", Obj ("bg", dialog));
		return dialog;
	}
}
