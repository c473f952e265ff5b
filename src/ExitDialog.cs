/*
 * An exit confirmation panel. While Escape is held, it slides to the origin if the rating pref is
 * nonzero. Yes quits the app, and No parks the panel offscreen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ExitDialog : MonoBehaviour
{

    void Start()
    {
        transform.FindChild("bg").transform.FindChild("text").transform.GetComponent<Renderer>().sortingOrder = 53;

    }

    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            // This is the same key as Rating's launch counter. After any rating button resets it
            // to 0, Escape does nothing until the next Rating.Start.
            if (PlayerPrefs.GetInt(Rating.Pref_RatinDialogShow) != 0)
            {
                iTween.MoveTo(gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 1.0f));

            }

        }
    }


    void onYesBtnPress()
    {
        Application.Quit();
    }

    void onNoBtnPress()
    {
        gameObject.transform.position = new Vector2(500, 500);
    }


}
