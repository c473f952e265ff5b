/*
 * Drives an end screen in Unity. Start clears the test flag on ms, copies the sprite of the "bg2"
 * object onto the homeS and playAgS overlays, and shows an interstitial ad unless the "removeads"
 * preference is 1. homeBtn and playABtn each put their overlay under the four buttons, destroy
 * every active object that has one of eleven "2"-suffixed tags, and load scene 1 or scene 2.
 * setScreen hides the buttons while a coroutine saves a screenshot, then shows them again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class eating : MonoBehaviour {
	/// <summary>
	/// The test flag is set to false in Start and to true in eatUp.
	/// </summary>
	public masK ms;
	public GameObject playAg;
	public GameObject eat;
	public GameObject shot;
	public GameObject home;
	/// <summary>
	/// Overlays that get the "bg2" background sprite in Start and are raised to sorting order 3
	/// when their button is pressed.
	/// </summary>
	public GameObject playAgS;
	public GameObject homeS;
	public GameObject eatTxt;
	public GameObject wallTxt;
	string Screen_Shot_File_Name;
	bool Shot_Taken = false;

	// Use this for initialization
	void Start () {
		ms.test = false;
		// A "bg2"-tagged object must be active when Start runs, because FindGameObjectWithTag
		// returns null otherwise and this line would throw.
		homeS.GetComponent<SpriteRenderer> ().sprite = GameObject.FindGameObjectWithTag ("bg2").GetComponent<SpriteRenderer> ().sprite;
		playAgS.GetComponent<SpriteRenderer> ().sprite = GameObject.FindGameObjectWithTag ("bg2").GetComponent<SpriteRenderer> ().sprite;
		// GetInt returns 0 for a missing key, so the ad is shown until the preference is set to
		// exactly 1.
		if (PlayerPrefs.GetInt ("removeads") != 1) {
			ConsoliAds.Instance.ShowInterstitial (4);
		}
	}


	public void eatUp () {
		eatTxt.SetActive (true);
		ms.test = true;
	}

	public void homeBtn () {
		print ("h");
		// Buttons at order 4 are drawn above this overlay at 3, which stays above anything lower
		// in the same sorting layer.
		homeS.GetComponent<SpriteRenderer> ().sortingOrder = 3;
		var again = playAg.GetComponent<SpriteRenderer> ();
		var homeSp = home.GetComponent<SpriteRenderer> ();
		var shotS = shot.GetComponent<SpriteRenderer> ();
		var eatS = eat.GetComponent<SpriteRenderer> ();
		again.sortingOrder = 4;
		homeSp.sortingOrder = 4;
		shotS.sortingOrder = 4;
		eatS.sortingOrder =4;


		// FindGameObjectsWithTag returns only active objects, so inactive ones with these tags are
		// not destroyed; Destroy takes effect at the end of the frame.
		GameObject[] del = GameObject.FindGameObjectsWithTag ("veg2");
		for (int i = 0; i < del.Length; i++) {

			Destroy (del [i]);
		}

		GameObject[] del2 = GameObject.FindGameObjectsWithTag ("bun2");
		for (int i = 0; i < del2.Length; i++) {


			Destroy (del2 [i]);
		}

		GameObject[] del3 = GameObject.FindGameObjectsWithTag ("plate2");
		for (int i = 0; i < del3.Length; i++) {


			Destroy (del3 [i]);
		}

		GameObject[] del4 = GameObject.FindGameObjectsWithTag ("sausage2");
		for (int i = 0; i < del4.Length; i++) {


			Destroy (del4 [i]);
		}

		GameObject[] del5 = GameObject.FindGameObjectsWithTag ("mat2");
		for (int i = 0; i < del5.Length; i++) {


			Destroy (del5 [i]);
		}
		GameObject[] del6 = GameObject.FindGameObjectsWithTag ("sauce2");
		for (int i = 0; i < del6.Length; i++) {


			Destroy (del6 [i]);
		}

		GameObject[] del7 = GameObject.FindGameObjectsWithTag ("cheese2");
		for (int i = 0; i < del7.Length; i++) {


			Destroy (del7 [i]);
		}

		GameObject[] del8 = GameObject.FindGameObjectsWithTag ("addon2");
		for (int i = 0; i < del8.Length; i++) {


			Destroy (del8 [i]);
		}
		GameObject[] del9 = GameObject.FindGameObjectsWithTag ("sideorder2");
		for (int i = 0; i < del9.Length; i++) {


			Destroy (del9 [i]);
		}

		// The "bg2" object can be destroyed safely here because the overlays already hold its
		// sprite, which Start copied.
		GameObject[] del10 = GameObject.FindGameObjectsWithTag ("bg2");
		for (int i = 0; i < del10.Length; i++) {


			Destroy (del10 [i]);
		}

		GameObject[] del11 = GameObject.FindGameObjectsWithTag ("table2");
		for (int i = 0; i < del11.Length; i++) {


			Destroy (del11 [i]);
		}

		// Scene 1 is a build index, so reordering scenes in the build settings changes where this
		// button leads.
		Application.LoadLevel (1);

	}

	public void playABtn () {
		
		// playAgS is activated here, while homeBtn never activates homeS, so homeS only shows if
		// it is already active.
		playAgS.SetActive (true);
		playAgS.GetComponent<SpriteRenderer> ().sortingOrder = 3;
		var again = playAg.GetComponent<SpriteRenderer> ();
		var homeSp = home.GetComponent<SpriteRenderer> ();
		var shotS = shot.GetComponent<SpriteRenderer> ();
		var eatS = eat.GetComponent<SpriteRenderer> ();

		again.sortingOrder = 4;
		homeSp.sortingOrder = 4;
		shotS.sortingOrder = 4;
		eatS.sortingOrder =4;


		// The same teardown as in homeBtn; keep the two tag lists in step when either one changes.
		GameObject[] del = GameObject.FindGameObjectsWithTag ("veg2");
		for (int i = 0; i < del.Length; i++) {

			Destroy (del [i]);
		}

		GameObject[] del2 = GameObject.FindGameObjectsWithTag ("bun2");
		for (int i = 0; i < del2.Length; i++) {


			Destroy (del2 [i]);
		}

		GameObject[] del3 = GameObject.FindGameObjectsWithTag ("plate2");
		for (int i = 0; i < del3.Length; i++) {


			Destroy (del3 [i]);
		}

		GameObject[] del4 = GameObject.FindGameObjectsWithTag ("sausage2");
		for (int i = 0; i < del4.Length; i++) {


			Destroy (del4 [i]);
		}

		GameObject[] del5 = GameObject.FindGameObjectsWithTag ("mat2");
		for (int i = 0; i < del5.Length; i++) {


			Destroy (del5 [i]);
		}
		GameObject[] del6 = GameObject.FindGameObjectsWithTag ("sauce2");
		for (int i = 0; i < del6.Length; i++) {


			Destroy (del6 [i]);
		}

		GameObject[] del7 = GameObject.FindGameObjectsWithTag ("cheese2");
		for (int i = 0; i < del7.Length; i++) {


			Destroy (del7 [i]);
		}

		GameObject[] del8 = GameObject.FindGameObjectsWithTag ("addon2");
		for (int i = 0; i < del8.Length; i++) {


			Destroy (del8 [i]);
		}
		GameObject[] del9 = GameObject.FindGameObjectsWithTag ("sideorder2");
		for (int i = 0; i < del9.Length; i++) {


			Destroy (del9 [i]);
		}

		GameObject[] del10 = GameObject.FindGameObjectsWithTag ("bg2");
		for (int i = 0; i < del10.Length; i++) {


			Destroy (del10 [i]);
		}

		GameObject[] del11 = GameObject.FindGameObjectsWithTag ("table2");
		for (int i = 0; i < del11.Length; i++) {


			Destroy (del11 [i]);
		}

		Application.LoadLevel (2);

	}

	public void setScreen () {

		// The buttons are hidden before the capture so they do not appear in the image.
		playAg.SetActive (false);
		eat.SetActive (false);
		shot.SetActive (false);
		home.SetActive (false);
		StartCoroutine (settingScreen ());
	}

	IEnumerator settingScreen () {
		// Deleting the old file first means the File.Exists check below succeeds only if this
		// capture wrote a new file to that path.
		File.Delete (Application.persistentDataPath + "/Screenshot.png");
		Application.CaptureScreenshot ("Screenshot.png");
		print (Application.dataPath);
		// The one-second wait lets the capture finish before it is checked and the buttons return.
		yield return new WaitForSeconds (1f);
		if (File.Exists (Application.persistentDataPath + "/Screenshot.png")) {
			Debug.Log ("File Saved to Gallery");
		}
		wallTxt.SetActive (true);
		// The buttons come back only after the wait, so a second tap of the shot button is not
		// possible while a capture is pending.
		playAg.SetActive (true);
		eat.SetActive (true);
		shot.SetActive (true);
		home.SetActive (true);
		wallTxt.SetActive (false);

		yield return null;
	}


}
