/*
 * Runs a screen where the player picks a sauce, a cheese and a mat, each from a dialog that sets
 * Time.timeScale to 0 while it is open. Picks replace sprites on the sauce, cheese and mat
 * renderers rather than spawning objects. Items whose itemName is above 2 need their lock flag
 * cleared by checkUnlock from PlayerPrefs; otherwise inappD opens instead. Once all three pick
 * flags are set, Update reveals nxtBtn and pathakhay; nextBtn loads scene 5, and backBtn destroys
 * tagged objects and loads scene 3.
 */
using System;
using UnityEngine;

public class selection2 : MonoBehaviour
{
	/// <summary>
	/// The lock flags start true and are only cleared by checkUnlock, when the matching key holds
	/// 1.
	/// </summary>
	public bool sauseLock = true;

	public bool cheeseLock = true;

	public bool matLock = true;

	public GameObject sauceDialog;

	public GameObject cheeseDialog;

	public GameObject matDialog;

	public GameObject nxtBtn;

	public SpriteRenderer cheese;

	public SpriteRenderer sauce;

	public SpriteRenderer mat;

	public GameObject[] sauceArr;

	public GameObject[] cheeseArr;

	public GameObject[] matArr;

	/// <summary>
	/// Each flag becomes true only through a successful pick; all three together trigger the reveal
	/// in Update.
	/// </summary>
	private bool sauceN;

	private bool cheeseN;

	private bool matN;

	public GameObject inappD;

	public GameObject pathakhay;

	public AudioSource completionSound;

	private void Start()
	{
		iTween.RotateTo(GameObject.Find("cheeseBtn"), iTween.Hash(new object[]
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
		iTween.RotateTo(GameObject.Find("matBtn"), iTween.Hash(new object[]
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
		iTween.ScaleTo(GameObject.Find("sauceBtn"), iTween.Hash(new object[]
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
		// The interstitial shows unless removeads was saved as 1; a missing key reads as 0.
		if (PlayerPrefs.GetInt("removeads") != 1) {
			ConsoliAds.Instance.ShowInterstitial(1);
		}
		this.checkUnlock();
	}

	private void Update()
	{
		// matN is cleared after the reveal so this block fires once. Picking a mat again replays
		// the sound and adds another scale tween.
		if (this.sauceN && this.cheeseN && this.matN) {
			this.nxtBtn.SetActive(true);
			this.pathakhay.SetActive(true);
			this.completionSound.Play();
			iTween.ScaleTo(this.nxtBtn, iTween.Hash(new object[]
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
			this.matN = false;
		}
	}

	public void backBtn()
	{
		// Destroys objects under six tags before scene 3, including the veg2 and bun2 tags that
		// selection also clears.
		GameObject[] array = GameObject.FindGameObjectsWithTag("veg2");
		for (int i = 0; i < array.Length; i++) {
			UnityEngine.Object.Destroy(array[i]);
		}
		GameObject[] array2 = GameObject.FindGameObjectsWithTag("bun2");
		for (int j = 0; j < array2.Length; j++) {
			UnityEngine.Object.Destroy(array2[j]);
		}
		GameObject[] array3 = GameObject.FindGameObjectsWithTag("mat2");
		for (int k = 0; k < array3.Length; k++) {
			UnityEngine.Object.Destroy(array3[k]);
		}
		GameObject[] array4 = GameObject.FindGameObjectsWithTag("sauce2");
		for (int l = 0; l < array4.Length; l++) {
			UnityEngine.Object.Destroy(array4[l]);
		}
		GameObject[] array5 = GameObject.FindGameObjectsWithTag("cheese2");
		for (int m = 0; m < array5.Length; m++) {
			UnityEngine.Object.Destroy(array5[m]);
		}
		GameObject[] array6 = GameObject.FindGameObjectsWithTag("table2");
		for (int n = 0; n < array6.Length; n++) {
			UnityEngine.Object.Destroy(array6[n]);
		}
		Application.LoadLevel(3);
	}

	public void nextBtn()
	{
		// Each sauce2 object must carry a BoxCollider, since the result of GetComponent is used
		// unchecked.
		GameObject[] array = GameObject.FindGameObjectsWithTag("sauce2");
		for (int i = 0; i < array.Length; i++) {
			array[i].GetComponent<BoxCollider>().enabled = false;
		}
		Application.LoadLevel(5);
	}

	public void sauceBtn()
	{
		// Scaled time stays frozen while a dialog is open; a pick or closeSDialog sets it back to
		// 1.
		Time.timeScale = 0f;
		this.sauceDialog.SetActive(true);
	}

	public void cheeseBtn()
	{
		Time.timeScale = 0f;
		this.cheeseDialog.SetActive(true);
	}

	public void matButton()
	{
		Time.timeScale = 0f;
		this.matDialog.SetActive(true);
	}

	public void closeSDialog()
	{
		if (this.sauceDialog.activeSelf) {
			this.sauceDialog.SetActive(false);
		}
		if (this.cheeseDialog.activeSelf) {
			this.cheeseDialog.SetActive(false);
		}
		if (this.matDialog.activeSelf) {
			this.matDialog.SetActive(false);
		}
		// Unlike selection, time is restored to 1 here even when no dialog was open.
		Time.timeScale = 1f;
		// Re-reads the unlocks so any saved while the dialog was open apply the next time it
		// opens.
		this.checkUnlock();
	}

	public void setSauce(GameObject item)
	{
		// The two branches exclude each other. itemName 3 with sauseLock true only opens inappD
		// and leaves sauceN false, while any value below 3 always applies.
		if (item.GetComponent<tk2dButton>().itemName > 2) {
			if (this.sauseLock) {
				this.inappD.SetActive(true);
			} else if (!this.sauseLock) {
				// Child 0 carries the chosen sprite; child 1 is the lock marker that checkUnlock
				// hides.
				this.sauce.sprite = item.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
				GameObject.FindGameObjectWithTag("selectionSound").GetComponent<AudioSource>().Play();
				this.sauceN = true;
				this.sauceDialog.SetActive(false);
				Time.timeScale = 1f;
			}
		} else if (item.GetComponent<tk2dButton>().itemName < 3) {
			this.sauce.sprite = item.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
			GameObject.FindGameObjectWithTag("selectionSound").GetComponent<AudioSource>().Play();
			this.sauceN = true;
			this.sauceDialog.SetActive(false);
			Time.timeScale = 1f;
		}
	}

	public void setCheese(GameObject item)
	{
		if (item.GetComponent<tk2dButton>().itemName > 2) {
			if (this.cheeseLock) {
				this.inappD.SetActive(true);
			} else if (!this.cheeseLock) {
				this.cheese.sprite = item.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
				GameObject.FindGameObjectWithTag("selectionSound").GetComponent<AudioSource>().Play();
				this.cheeseN = true;
				Time.timeScale = 1f;
				this.cheeseDialog.SetActive(false);
			}
		} else if (item.GetComponent<tk2dButton>().itemName < 3) {
			this.cheese.sprite = item.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
			GameObject.FindGameObjectWithTag("selectionSound").GetComponent<AudioSource>().Play();
			this.cheeseN = true;
			Time.timeScale = 1f;
			this.cheeseDialog.SetActive(false);
		}
	}

	public void setMat(GameObject item)
	{
		if (item.GetComponent<tk2dButton>().itemName > 2) {
			if (this.matLock) {
				this.inappD.SetActive(true);
			} else if (!this.matLock) {
				this.mat.sprite = item.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
				GameObject.FindGameObjectWithTag("selectionSound").GetComponent<AudioSource>().Play();
				this.matN = true;
				Time.timeScale = 1f;
				this.matDialog.SetActive(false);
			}
		} else if (item.GetComponent<tk2dButton>().itemName < 3) {
			this.mat.sprite = item.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
			GameObject.FindGameObjectWithTag("selectionSound").GetComponent<AudioSource>().Play();
			this.matN = true;
			Time.timeScale = 1f;
			this.matDialog.SetActive(false);
		}
	}

	private void closeInApp()
	{
		// Unlocks are re-read before hiding inappD, so anything unlocked while it was shown takes
		// effect at once.
		this.checkUnlock();
		this.inappD.SetActive(false);
	}

	private void checkUnlock()
	{
		// Only a stored 1 unlocks, and nothing here sets a lock flag back to true. Child 1 of each
		// listed entry must have a SpriteRenderer.
		if (PlayerPrefs.GetInt("unlocksauce") == 1) {
			this.sauseLock = false;
			for (int i = 0; i < this.sauceArr.Length; i++) {
				this.sauceArr[i].transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		if (PlayerPrefs.GetInt("unlockcheese") == 1) {
			this.cheeseLock = false;
			for (int j = 0; j < this.cheeseArr.Length; j++) {
				this.cheeseArr[j].transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		if (PlayerPrefs.GetInt("unlockmat") == 1) {
			this.matLock = false;
			for (int k = 0; k < this.matArr.Length; k++) {
				this.matArr[k].transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = false;
			}
		}
	}
}
