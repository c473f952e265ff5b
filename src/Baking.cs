/*
 * Runs the cooking scene as a numbered sequence held in stepSwitch, from 1 up to 7. Each frame
 * Update pulses the object that the current step needs and enables its collider. bowlColl moves
 * steps 1 to 3 forward as the coal, oil and match reach the bowl. setSausage moves step 4 to 5 and
 * stores the tilt that Acclerometer compares against, and Update itself makes the 5 to 6 and 6 to
 * 7 moves. Saved PlayerPrefs flags decide whether an interstitial shows and whether sausages above
 * item 2 are locked.
 */
using UnityEngine;
using Soomla.Store;

public class Baking : MonoBehaviour
{
	[SerializeField]private float time=1.0f;
	[SerializeField]private iTween.EaseType easeType;
	[SerializeField]private float delay;
	/// <summary>
	/// Current step of the sequence; bowlColl and setSausage raise it, and Update reads it every
	/// frame to pick what to animate.
	/// </summary>
	public int stepSwitch=1;

	public GameObject dialogS;
	public GameObject sbtn;
	public GameObject nxtbtn;
	public GameObject oilBottle;
	public GameObject sausageSet;
	public GameObject sausageSet2;
	public GameObject tiltingA;
	public GameObject tutorial1;
	public GameObject tutorial2;
	public GameObject inappD;
	public GameObject pathkhay;
	public AudioSource Completion;
	public GameObject[] sausageArr;
	/// <summary>
	/// Static, so Acclerometer.Update can read the tilt taken when a sausage was chosen without
	/// holding a reference to this component.
	/// </summary>
	public static Vector3 accelerationAtPick;
	public Acclerometer ac;
		/// <summary>
		/// Static, so the itemName of the last chosen sausage stays readable after a scene load.
		/// </summary>
		public static int sausageItem;
		/// <summary>
		/// When true, items with itemName above 2 open the purchase dialog; in this code only
		/// checkUnlock clears it.
		/// </summary>
		public bool lockC;
	void Start ()
	{
		// The oil and match colliders start disabled, so those objects cannot be used before
		// Update turns them on at steps 2 and 3.
		GameObject.Find ("oil").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("match").GetComponent<BoxCollider> ().enabled = false;
			if (PlayerPrefs.GetInt ("removeads") != 1) {
				ConsoliAds.Instance.ShowInterstitial (2);
			}
		checkUnlock ();
	}

	void OnMouseDown ()
	{
		tutorial1.SetActive (false);
	}

	public void nextBtn ()
	{
		Application.LoadLevel (3);
	}

	public void parrotBtn ()
	{
		iTween.ScaleTo (GameObject.FindGameObjectWithTag ("parrot"), iTween.Hash ("x", 1.5f, "y", 1.5f, "time", 0.6f, "easeType", iTween.EaseType.linear));
	}

	public void backBtn ()
	{
		Application.LoadLevel (1);
	}

	public void selectSausage ()
	{
		print ("ghgfjgj");
		tutorial2.GetComponent<Animator> ().enabled = false;
		tutorial2.transform.GetChild (0).gameObject.SetActive (false);
		tutorial2.SetActive (false);
		// Pauses scaled time while the picker is open; setSausage or closeSDialog sets it back to
		// 1.
		Time.timeScale = 0;
		dialogS.SetActive (true);
	}

	public  void setSausage (GameObject item)
	{
		// Items 0 to 2 are always selectable; higher items go through the lock check. For example,
		// item 3 with lockC true only shows inappD, leaving the picker open and time paused.
		if (item.GetComponent<tk2dButton> ().itemName > 2) {
			Debug.Log ("check Item");
			if (lockC == true) {
				inappD.SetActive (true);
			} else if (lockC == false) {
				sausageSet.GetComponent<SpriteRenderer> ().sprite = item.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite;
				sausageSet2.GetComponent<SpriteRenderer> ().sprite = item.transform.GetChild (1).GetComponent<SpriteRenderer> ().sprite;
				GameObject.FindGameObjectWithTag ("selectionSound").GetComponent<AudioSource> ().Play ();

				sausageItem = item.GetComponent<tk2dButton> ().itemName;

				Time.timeScale = 1;
				dialogS.SetActive (false);
				sbtn.SetActive (false);
				GameObject.FindGameObjectWithTag ("match").SetActive (false);
				ac.x = true;
				// Stores the tilt at the moment of picking; Acclerometer fires once the y reading
				// moves more than 0.5 from this value.
				accelerationAtPick = Input.acceleration;
				tiltingA.SetActive (true);
				// Moves the sequence from step 4 to 5.
				stepSwitch++;
			}
		} 
		else if (item.GetComponent<tk2dButton> ().itemName < 3) {
			print ("asfasfsdfa");
			sausageSet.GetComponent<SpriteRenderer> ().sprite = item.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite;
			sausageSet2.GetComponent<SpriteRenderer> ().sprite = item.transform.GetChild (1).GetComponent<SpriteRenderer> ().sprite;
			GameObject.FindGameObjectWithTag ("selectionSound").GetComponent<AudioSource> ().Play ();

			sausageItem = item.GetComponent<tk2dButton> ().itemName;

			Time.timeScale = 1;
			dialogS.SetActive (false);
			sbtn.SetActive (false);
			GameObject.FindGameObjectWithTag ("match").SetActive (false);
			ac.x = true;
			// Same selection path as the unlocked branch above, taken for items 0 to 2 with no
			// lock check.
			accelerationAtPick = Input.acceleration;
			tiltingA.SetActive (true);
			stepSwitch++;
		}
		print("hello");
	}

	public void closeSDialog ()
	{
		Time.timeScale = 1;
		checkUnlock ();
		dialogS.SetActive (false);
	}

	// Update is called once per frame
	void Update ()
	{
		// At steps 1 to 4, each frame re-issues a looping ping-pong scale on that step's object.
		if (stepSwitch == 1) {
						iTween.ScaleTo (GameObject.Find ("coal"), iTween.Hash ("x", 1.9f, "y", 1.9f, "time", 0.6f, "loopType", iTween.LoopType.pingPong, "easeType", iTween.EaseType.linear));

				} else if (stepSwitch == 2) {
			GameObject.Find ("oil").GetComponent<BoxCollider> ().enabled = true;
						tutorial1.SetActive (false);
						if (oilBottle.activeSelf) {
								iTween.ScaleTo (GameObject.Find ("oil"), iTween.Hash ("x", 1.7f, "y", 1.7f, "time", 0.6f, "loopType", iTween.LoopType.pingPong, "easeType", iTween.EaseType.linear));
						}
				} else if (stepSwitch == 3) {
						iTween.ScaleTo (GameObject.Find ("match"), iTween.Hash ("x", 1.6f, "y", 1.6f, "time", 0.6f, "loopType", iTween.LoopType.pingPong, "easeType", iTween.EaseType.linear));
			GameObject.Find ("match").GetComponent<BoxCollider> ().enabled = true;

				} else if (stepSwitch == 4) {
			sbtn.SetActive (true);
			if (!dialogS.activeSelf) {
				tutorial2.SetActive (true);
			}
			iTween.ScaleTo (GameObject.Find ("sausagebtn"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 0.6f, "loopType", iTween.LoopType.pingPong, "easeType", iTween.EaseType.linear));


		} else if (stepSwitch == 5) {
			// Step 5 waits until the next button has been made active elsewhere, then pulses it
			// and moves to step 6.
			if (nxtbtn.activeSelf == true) {
				iTween.ScaleTo (GameObject.Find ("nextBtn"), iTween.Hash ("x", 1.4f, "y", 1.4f, "time", 0.6f, "loopType", iTween.LoopType.pingPong, "easeType", iTween.EaseType.linear));
				stepSwitch++;
				Debug.Log (stepSwitch);
			}
						
		} else if (stepSwitch == 6) {
			// Step 6 runs once: it shows the finish object, plays the completion sound, hides the
			// smoke and moves to step 7, where no branch matches.
			pathkhay.SetActive (true);
			Completion.Play ();
			GameObject.Find ("smoke").SetActive (false);
			stepSwitch++;
		}
			

	}

	void closeInApp ()
	{
		checkUnlock ();
		inappD.SetActive (false);
	}

	/// <summary>
	/// Acts only when the saved "unlocksausage" flag is 1: it clears lockC and hides the sprite on
	/// the third child of each sausageArr entry; otherwise it changes nothing.
	/// </summary>
	void checkUnlock ()
	{
		if (PlayerPrefs.GetInt ("unlocksausage") == 1) {
			lockC = false;
			for (int r = 0; r < sausageArr.Length; r++) {
				sausageArr [r].transform.GetChild (2).GetComponent<SpriteRenderer> ().enabled = false;
			}

		}
	}
}
