/*
 * Runs a screen where the player picks a bun, a salad item and a plate, each from its own dialog.
 * Opening a dialog sets Time.timeScale to 0, and a pick sets it back to 1. Items whose tk2dButton
 * itemName is above 2 sit behind a lock flag that checkUnlock clears from PlayerPrefs; while an
 * item is locked, picking it opens inappD instead. When all three pick flags are true, Update
 * reveals the next button and pathakhay; nextBtn then loads scene 4, and backBtn destroys tagged
 * objects and loads scene 2.
 */
using System;
using UnityEngine;

public class selection : MonoBehaviour
{
	/// <summary>
	/// The lock flags start true and are only ever cleared, by checkUnlock, when the matching
	/// PlayerPrefs key holds 1. They gate itemName values 3 and up.
	/// </summary>
	public bool vegLock = true;

	public bool burgLock = true;

	public bool plateLock = true;

	public GameObject vegDialog;

	public GameObject bunDialog;

	public GameObject plateDialog;

	public GameObject nxtbtn;

	public GameObject salad;

	public GameObject salad2;

	public SpriteRenderer vegSet;

	public SpriteRenderer bunSet;

	public SpriteRenderer plateSet;

	public SpriteRenderer sB;

	public SpriteRenderer bunTop;

	public SpriteRenderer bunBott;

	public GameObject vegD;

	public GameObject inappD;

	public GameObject pathakhay;

	public GameObject[] arr;

	private int index;

	/// <summary>
	/// Dialog entries carrying lock markers. Once a category is unlocked, checkUnlock hides child 3
	/// of each bunArr entry and child 1 of each vegArr and plateArr entry.
	/// </summary>
	public GameObject[] vegArr;

	public GameObject[] plateArr;

	public GameObject[] bunArr;

	/// <summary>
	/// Set by a successful pick in setSalad, setBun and setPlate; all three together make Update
	/// show the next step.
	/// </summary>
	private bool vegN;

	private bool burgN;

	private bool plateN;

	public AudioSource completionSound;

	private void Start()
	{
		// Raises pathakhay's sorting order so it draws above lower-ordered sprites once Update
		// activates it.
		this.pathakhay.transform.GetComponent<Renderer>().sortingOrder = 13;
		// Baking.sausageItem picks the entry of arr whose second child's sprite is copied into sB; it
		// must be below arr.Length.
		this.index = Baking.sausageItem;
		MonoBehaviour.print(this.index);
		this.sB.sprite = this.arr[this.index].transform.GetChild(1).GetComponent<SpriteRenderer>().sprite;
		iTween.RotateTo(GameObject.Find("bunbtn"), iTween.Hash(new object[]
		                                                       {
			"x",
			1.2f,
			"y",
			1.2f,
			"z",
			-20f,
			"time",
			0.7f,
			"loopType",
			iTween.LoopType.pingPong,
			"easeType",
			iTween.EaseType.linear
		}));
		iTween.RotateTo(GameObject.Find("platebtn"), iTween.Hash(new object[]
		                                                         {
			"x",
			1.2f,
			"y",
			1.2f,
			"z",
			20f,
			"time",
			0.7f,
			"loopType",
			iTween.LoopType.pingPong,
			"easeType",
			iTween.EaseType.linear
		}));
		iTween.ScaleTo(GameObject.Find("saladbtn"), iTween.Hash(new object[]
		                                                        {
			"x",
			1.2f,
			"y",
			1.2f,
			"time",
			0.5f,
			"loopType",
			iTween.LoopType.pingPong,
			"easeType",
			iTween.EaseType.linear
		}));
		// A missing removeads key reads as 0, so the interstitial shows unless the flag was saved
		// as 1.
		if (PlayerPrefs.GetInt("removeads") != 1) {
			ConsoliAds.Instance.ShowInterstitial(1);
		}
		// Hides the lock markers of categories already unlocked in PlayerPrefs.
		this.checkUnlock();
	}

	private void Update()
	{
		// vegN is cleared after the reveal so this block runs once. A later salad pick sets vegN
		// again, which replays the sound and starts another scale tween.
		if (this.vegN && this.burgN && this.plateN) {
			this.nxtbtn.SetActive(true);
			this.pathakhay.SetActive(true);
			this.completionSound.Play();
			iTween.ScaleTo(this.nxtbtn, iTween.Hash(new object[]
			                                        {
				"x",
				1.2f,
				"y",
				1.2f,
				"time",
				0.6f,
				"loopType",
				iTween.LoopType.pingPong,
				"easeType",
				iTween.EaseType.linear
			}));
			this.vegN = false;
		}
	}

	public void nextBtn()
	{
		// Each veg2 object must carry a BoxCollider, since the result of GetComponent is used
		// without a check.
		GameObject[] array = GameObject.FindGameObjectsWithTag("veg2");
		int num = 0;
		while (num < array.Length) {
			array[num].GetComponent<BoxCollider>().enabled = false;
			num++;
		}
		Application.LoadLevel(4);
	}

	public void backBtn()
	{
		// Destroys objects under four tags before returning to scene 2.
		GameObject[] array = GameObject.FindGameObjectsWithTag("veg2");
		for (int i = 0; i < array.Length; i++) {
			UnityEngine.Object.Destroy(array[i]);
		}
		GameObject[] array2 = GameObject.FindGameObjectsWithTag("bun2");
		for (int j = 0; j < array2.Length; j++) {
			UnityEngine.Object.Destroy(array2[j]);
		}
		GameObject[] array3 = GameObject.FindGameObjectsWithTag("plate2");
		for (int k = 0; k < array3.Length; k++) {
			UnityEngine.Object.Destroy(array3[k]);
		}
		GameObject[] array4 = GameObject.FindGameObjectsWithTag("sausage2");
		for (int l = 0; l < array4.Length; l++) {
			UnityEngine.Object.Destroy(array4[l]);
		}
		Application.LoadLevel(2);
	}

	public void saladBtn()
	{
		this.vegDialog.SetActive(true);
		Time.timeScale = 0f;
	}

	public void bunBtn()
	{
		this.bunDialog.SetActive(true);
		Time.timeScale = 0f;
	}

	public void plateBtn()
	{
		this.plateDialog.SetActive(true);
		Time.timeScale = 0f;
	}

	public void closeSDialog()
	{
		// timeScale goes back to 1 only if one of the dialogs was active; with none open, the
		// current value is left as it is.
		if (this.vegDialog.active) {
			Time.timeScale = 1f;
			this.vegDialog.SetActive(false);
		}
		if (this.bunDialog.active) {
			Time.timeScale = 1f;
			this.bunDialog.SetActive(false);
		}
		if (this.plateDialog.active) {
			Time.timeScale = 1f;
			this.plateDialog.SetActive(false);
		}
		// Re-reads the unlock keys so anything saved while the dialog was open applies before it
		// is opened again.
		this.checkUnlock();
	}

	public void setBun(GameObject item)
	{
		// The two checks exclude each other for an integer itemName. For example, 4 with burgLock
		// true only shows inappD and leaves burgN false, while 1 always applies.
		if (item.GetComponent<tk2dButton>().itemName > 2) {
			if (this.burgLock) {
				this.inappD.SetActive(true);
			} else if (!this.burgLock) {
				// Child 1 supplies the top bun sprite and child 2 the bottom; child 3 is the lock
				// marker that checkUnlock hides.
				this.bunTop.sprite = item.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite;
				this.bunBott.sprite = item.transform.GetChild(2).GetComponent<SpriteRenderer>().sprite;
				GameObject.FindGameObjectWithTag("selectionSound").GetComponent<AudioSource>().Play();
				this.burgN = true;
				Time.timeScale = 1f;
				this.bunDialog.SetActive(false);
			}
		}
		if (item.GetComponent<tk2dButton>().itemName < 3) {
			this.bunTop.sprite = item.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite;
			this.bunBott.sprite = item.transform.GetChild(2).GetComponent<SpriteRenderer>().sprite;
			GameObject.FindGameObjectWithTag("selectionSound").GetComponent<AudioSource>().Play();
			this.burgN = true;
			Time.timeScale = 1f;
			this.bunDialog.SetActive(false);
		}
	}

	public void setSalad(GameObject item)
	{
		if (item.GetComponent<tk2dButton>().itemName > 2) {
			if (this.vegLock) {
				this.inappD.SetActive(true);
			} else if (!this.vegLock) {
				// Each pick clones salad at a fixed point and keeps the clone, so picking again
				// leaves earlier clones in the scene; salad2 only points to the newest one.
				this.salad2 = (GameObject)UnityEngine.Object.Instantiate(this.salad, new Vector2(-1.2f, -2.2f), Quaternion.identity);
				this.salad2.GetComponent<SpriteRenderer>().sprite = item.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
				this.salad2.GetComponent<Transform>().localScale = item.transform.GetChild(0).GetComponent<Transform>().localScale;
				GameObject.FindGameObjectWithTag("selectionSound").GetComponent<AudioSource>().Play();
				this.vegN = true;
				Time.timeScale = 1f;
				this.vegDialog.SetActive(false);
			}
		} else if (item.GetComponent<tk2dButton>().itemName < 3) {
			this.salad2 = (GameObject)UnityEngine.Object.Instantiate(this.salad, new Vector2(-1.2f, -2.2f), Quaternion.identity);
			this.salad2.GetComponent<SpriteRenderer>().sprite = item.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
			this.salad2.GetComponent<Transform>().localScale = item.transform.GetChild(0).GetComponent<Transform>().localScale;
			GameObject.FindGameObjectWithTag("selectionSound").GetComponent<AudioSource>().Play();
			this.vegN = true;
			Time.timeScale = 1f;
			this.vegDialog.SetActive(false);
		}
	}

	public void setPlate(GameObject item)
	{
		// Same gating as setBun. Child 0 holds the plate sprite and child 1 the lock marker.
		if (item.GetComponent<tk2dButton>().itemName > 2) {
			if (this.plateLock) {
				this.inappD.SetActive(true);
			} else if (!this.plateLock) {
				this.plateSet.sprite = item.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
				GameObject.FindGameObjectWithTag("selectionSound").GetComponent<AudioSource>().Play();
				this.plateN = true;
				Time.timeScale = 1f;
				this.plateDialog.SetActive(false);
			}
		}
		if (item.GetComponent<tk2dButton>().itemName < 3) {
			this.plateSet.sprite = item.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
			GameObject.FindGameObjectWithTag("selectionSound").GetComponent<AudioSource>().Play();
			this.plateN = true;
			Time.timeScale = 1f;
			this.plateDialog.SetActive(false);
		}
	}

	private void closeInApp()
	{
		// Re-reads the unlocks first, so anything unlocked while inappD was shown becomes pickable
		// as soon as it closes.
		this.checkUnlock();
		this.inappD.SetActive(false);
	}

	private void checkUnlock()
	{
		// GetInt returns 0 for an absent key, so only a stored 1 unlocks. Nothing here locks a
		// category again.
		if (PlayerPrefs.GetInt("unlockbun") == 1) {
			this.burgLock = false;
			for (int i = 0; i < this.bunArr.Length; i++) {
				this.bunArr[i].transform.GetChild(3).GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		if (PlayerPrefs.GetInt("unlockplate") == 1) {
			this.plateLock = false;
			for (int j = 0; j < this.plateArr.Length; j++) {
				this.plateArr[j].transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		if (PlayerPrefs.GetInt("unlockvegetable") == 1) {
			this.vegLock = false;
			for (int k = 0; k < this.vegArr.Length; k++) {
				this.vegArr[k].transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = false;
			}
		}
	}
}
