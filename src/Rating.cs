/*
 * Counts app starts in PlayerPrefs and slides the rating dialog in on every
 * ratingDialogAppearCounter-th start. Each button resets the counter to 0 and moves the dialog
 * offscreen. Two of them also open a mailto link or the store URL taken from ConsoliAds.
 */
using System;
using UnityEngine;

public class Rating : MonoBehaviour
{

    private const string Pref_RatinDialog = "RatingDialog";
    /// <summary>
    /// This holds the same string as the private key, so ExitDialog reads this very counter.
    /// </summary>
    public const string Pref_RatinDialogShow = "RatingDialog";
    GameObject rateUsDialog;


    public int ratingDialogAppearCounter = 5;


    public string ForceFullUrl = "Null";
    public bool forceFullyOpenUrl;

    // Use this for initialization
    void Start()
    {
        transform.FindChild("bg").transform.FindChild("text").transform.GetComponent<Renderer>().sortingOrder = 53;

        rateUsDialog = GameObject.Find("RatingDialog");

        int counter = PlayerPrefs.GetInt(Pref_RatinDialog);
        counter++;
        PlayerPrefs.SetInt(Pref_RatinDialog, counter);

        // With 5, counts 1 to 4 do nothing, and at 5, 5 % 5 == 0 shows the dialog. Resetting to 1
        // means it shows again after four more starts. A value of 0 would throw
        // DivideByZeroException.
        if (PlayerPrefs.GetInt(Pref_RatinDialog) % ratingDialogAppearCounter == 0)
        {
            PlayerPrefs.SetInt(Pref_RatinDialog, 1);
            iTween.MoveTo(gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 1.0f));
        }


    }

    // Update is called once per frame
    void Update()
    {
    }

    public void SendEmailBtnPress()
    {
        PlayerPrefs.SetInt(Pref_RatinDialog, 0);
        GameObject.Find("RatingDialog").transform.position = new Vector2(500, 500);

        string email = ConsoliAds.Instance.SupportEmail();
        string subject = MyEscapeURL("Feedback: Hot Dog Maker | v1.0.8 | Google Play");
        string body = MyEscapeURL("");
       
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
    }

    string MyEscapeURL(string url)
    {
        return WWW.EscapeURL(url).Replace("+", "%20");
    }

    public void rateUsBtnPress()
    {
        PlayerPrefs.SetInt(Pref_RatinDialog, 0);
        GameObject.Find("RatingDialog").transform.position = new Vector2(500, 500);
        // Stores the current local time as text under RatingDate.
        PlayerPrefs.SetString("RatingDate", DateTime.Now.ToString());
        Application.OpenURL(ConsoliAds.Instance.RateUsURL());
    }

    public void LaterBtnPress()
    {
        PlayerPrefs.SetInt(Pref_RatinDialog, 0);
        
        GameObject.Find("RatingDialog").transform.position = new Vector2(500, 500);
    }
}
