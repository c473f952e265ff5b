/*
 * A rewarded-video prompt panel. When the video completes, it forwards the configured method name
 * to TargetObject. Skip parks the panel at (500, 500), offscreen.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RewardedVideo : MonoBehaviour
{

    public int rewardedVideoSequenceNumber = -1;

    public GameObject TargetObject;
    public string onVideoCompeletedMessage;


    void Start()
    {

        transform.FindChild("bg").transform.FindChild("text").transform.GetComponent<Renderer>().sortingOrder = 53;
    }

    void Update()
    {

    }



    void onRewardedVideoCompleted()
    {
        // SendMessage uses RequireReceiver by default, so if no component on TargetObject has this
        // method, Unity logs an error.
        TargetObject.SendMessage(onVideoCompeletedMessage);

    }


    void onWatchVideoPressed()
    {
    }

    void onSkipButtonPressed()
    {
        gameObject.transform.position = new Vector2(500, 500);
    }


}
