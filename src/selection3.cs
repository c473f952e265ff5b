/*
 * Drives a scene where the player picks an addon, a side order and a background from three
 * dialogs, with time paused while a dialog is open. Each set method copies the chosen item's
 * first-child sprite onto a display renderer and raises that category's flag. Update watches all
 * three flags and reveals the next button once they are set. Items with itemName 3 or higher are
 * gated by per-category lock flags, which checkUnlock clears from PlayerPrefs keys at start, when
 * dialogs close, and when the purchase dialog closes.
 */
using UnityEngine;

public class selection3 : MonoBehaviour
{
    /// <summary>
    /// Lock flags start true and are only ever cleared, by checkUnlock; nothing here sets them back
    /// to true.
    /// </summary>
    public bool addonLock=true;
    public bool sideOrderLock=true;
    public bool bgLock=true;
    public GameObject addonDialog, sideorderDialog, bgDialog,nxtBtn;
    public SpriteRenderer addon, sideorder, bg;
    public GameObject inappD,pathkhay;
    /// <summary>
    /// One selection flag per category, read together in Update.
    /// </summary>
    bool sideOrderN,addonN,bgN;
    /// <summary>
    /// Each element's second child (index 1) carries a SpriteRenderer that checkUnlock disables
    /// once that category is unlocked.
    /// </summary>
    public GameObject[] sideArr,addonArr,bgArr;
    public AudioSource completionSound;
	// Use this for initialization
	void Start () {
        iTween.RotateTo(GameObject.Find("addonBtn"), iTween.Hash("x", 1.2f, "y", 1.2f, "z", 20f, "time", 0.7f, "loopType", iTween.LoopType.pingPong, "easeType", iTween.EaseType.linear));
        iTween.RotateTo(GameObject.Find("bgBtn"), iTween.Hash("x", 1.2f, "y", 1.2f, "z", -20f, "time", 0.7f, "loopType", iTween.LoopType.pingPong, "easeType", iTween.EaseType.linear));
        iTween.ScaleTo(GameObject.Find("sideOrderBtn"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.5f, "loopType", iTween.LoopType.pingPong, "easeType", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("addon"), iTween.Hash("y", 0.15f, "time", 0.7f, "loopType", iTween.LoopType.pingPong, "easeType", iTween.EaseType.linear));
        // The interstitial is skipped only when removeads is exactly 1; a missing key reads as 0,
        // so the ad shows.
        if (PlayerPrefs.GetInt("removeads") != 1)
        {
            ConsoliAds.Instance.ShowInterstitial(1);
        }
        // Runs at start so items already unlocked in saved preferences appear without their
        // second-child sprite from the first frame.
        checkUnlock();
	}
	
	// Update is called once per frame
	void Update () {
        // Clearing bgN after the reveal stops the sound and tween from restarting every frame;
        // picking a background again sets bgN and repeats them.
        if (sideOrderN && addonN && bgN)
        {
            nxtBtn.SetActive(true);
            pathkhay.SetActive(true);
            completionSound.Play();
            bgN = false;
            iTween.ScaleTo(nxtBtn, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.6f, "loopType", iTween.LoopType.pingPong, "easeType", iTween.EaseType.linear));

        }
	}
    void backBtn()
    {
        // Destroys every object carrying any of the six tags before loading scene index 4; a tag
        // with no matches yields an empty array and its loop is skipped.
        GameObject[] gos = GameObject.FindGameObjectsWithTag("mat2");
        for (int i=0;i<gos.Length;i++){
            Destroy(gos[i]);
        }
        GameObject[] gos2 = GameObject.FindGameObjectsWithTag("sauce2");
        for (int i = 0; i < gos2.Length; i++)
        {
            Destroy(gos2[i]);
        }
        GameObject[] gos3 = GameObject.FindGameObjectsWithTag("cheese2");
        for (int i = 0; i < gos3.Length; i++)
        {
            Destroy(gos3[i]);
        }
        GameObject[] gos4 = GameObject.FindGameObjectsWithTag("addon2");
        for (int i = 0; i < gos4.Length; i++)
        {
            Destroy(gos4[i]);
        }
        GameObject[] gos5 = GameObject.FindGameObjectsWithTag("sideorder2");
        for (int i = 0; i < gos5.Length; i++)
        {
            Destroy(gos5[i]);
        }
        GameObject[] gos6 = GameObject.FindGameObjectsWithTag("bg2");
        for (int i = 0; i < gos6.Length; i++)
        {
            Destroy(gos6[i]);
        }
        Application.LoadLevel(4);
    }
    public void nextBtn()
    {
        Application.LoadLevel(6);
    }
    public void addonBtn()
    {
        // A timeScale of 0 halts time-scaled motion while the dialog is open; closeSDialog or a
        // successful pick sets it back to 1.
        Time.timeScale = 0;
        addonDialog.SetActive(true);
    }
    public void sideorderBtn()
    {
        Time.timeScale = 0;
        sideorderDialog.SetActive(true);
    }
    public void bgBtn()
    {
        Time.timeScale = 0;
        bgDialog.SetActive(true);
    }

    /// <summary>
    /// Hides whichever dialogs are open, resumes time, then rechecks unlocks so a purchase made
    /// from inside a dialog takes effect.
    /// </summary>
    public void closeSDialog()
    {
        if (addonDialog.activeSelf)
        {
            addonDialog.SetActive(false);
        }
        if (sideorderDialog.activeSelf)
        {
            sideorderDialog.SetActive(false);
        }
        if (bgDialog.activeSelf)
        {
            bgDialog.SetActive(false);
        }
        Time.timeScale = 1;
        checkUnlock();
    }
    public void setAddon(GameObject item)
    {
        // Items numbered 3 and up need addonLock cleared; while it holds, the purchase dialog
        // opens and the addon dialog and pause stay as they are. For example, itemName 4 with
        // addonLock true shows inappD, while itemName 1 takes the free branch below.
        if (item.GetComponent<tk2dButton>().itemName > 2)
        {
            if (addonLock)
            {
                inappD.SetActive(true);
            }
            else if (!addonLock)
            {
                // The item's first child (index 0) supplies the sprite shown on the addon
                // renderer.
                addon.sprite = item.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                GameObject.FindGameObjectWithTag("selectionSound").GetComponent<AudioSource>().Play();
                addonN = true;
                Time.timeScale = 1;
                addonDialog.SetActive(false);
            }
        }
        if (item.GetComponent<tk2dButton>().itemName < 3)
        {
            addon.sprite = item.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
            GameObject.FindGameObjectWithTag("selectionSound").GetComponent<AudioSource>().Play();
            addonN = true;
            Time.timeScale = 1;
            addonDialog.SetActive(false);
        }
    }
    public void setSideorder(GameObject item)
    {
        // Same rule as setAddon: itemName 0 to 2 is selectable at any time, and 3 and up needs
        // sideOrderLock cleared.
        if (item.GetComponent<tk2dButton>().itemName > 2)
        {
            if (sideOrderLock)
            {
                inappD.SetActive(true);
                
            }
            else if (!sideOrderLock)
            {
                sideorder.sprite = item.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                GameObject.FindGameObjectWithTag("selectionSound").GetComponent<AudioSource>().Play();
                sideOrderN = true;
                sideorderDialog.SetActive(false);
                Time.timeScale = 1;

            }
        }
        else if (item.GetComponent<tk2dButton>().itemName < 3)
        {
            sideorder.sprite = item.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
            GameObject.FindGameObjectWithTag("selectionSound").GetComponent<AudioSource>().Play();
            sideOrderN = true;
            sideorderDialog.SetActive(false);
            Time.timeScale = 1;
        }
    }
    public void setBg(GameObject item)
    {
        // Same rule again, gated by bgLock, which is cleared by the unlockwallpaper key.
        if (item.GetComponent<tk2dButton>().itemName > 2)
        {
            if (bgLock)
            {
                inappD.SetActive(true);
            }
            else if (!bgLock)
            {
                bg.sprite = item.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                GameObject.FindGameObjectWithTag("selectionSound").GetComponent<AudioSource>().Play();
                bgN = true;
                Time.timeScale = 1;
                bgDialog.SetActive(false);
            }
        }
        else if (item.GetComponent<tk2dButton>().itemName < 3)
        {
            bg.sprite = item.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
            GameObject.FindGameObjectWithTag("selectionSound").GetComponent<AudioSource>().Play();
            bgN = true;
            Time.timeScale = 1;
            bgDialog.SetActive(false);
        }
    }
    void closeInApp()
    {
        // Rechecking before hiding the purchase dialog picks up any unlock key stored while it was
        // open.
        checkUnlock();
        inappD.SetActive(false);
    }
    void checkUnlock()
    {
        // Each key must equal exactly 1; any other value leaves that category as it was.
        if (PlayerPrefs.GetInt("unlocksideorder") == 1)
        {
            sideOrderLock=false;
            
            for (int i = 0; i < sideArr.Length; i++)
            {
                sideArr[i].transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = false;
                
            }
            
        }
        if (PlayerPrefs.GetInt("unlockaddon") == 1)
        {
            addonLock = false;
            
            for (int i = 0; i < addonArr.Length; i++)
            {
                addonArr[i].transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = false;
                
            }
            
        }
        if (PlayerPrefs.GetInt("unlockwallpaper") == 1)
        {
            bgLock = false;
            
            for (int i = 0; i < bgArr.Length; i++)
            {
                bgArr[i].transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = false;
                
            }
            
        }
    }
}
