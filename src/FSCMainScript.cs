using UnityEngine;
using UnityEngine.UI;
using System.Collections;
#if UNITY_5_3 || UNITY_5_3_OR_NEWER
using UnityEngine.SceneManagement;
#endif

public class FSCMainScript : MonoBehaviour
{
    // Singleton
    private static FSCMainScript instance;
    public static FSCMainScript Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<FSCMainScript>();
            }
            return instance;

        }
    }

    private CaptureAndSave snapShot;
    public GameObject btn;

    static int num = 1;
    // Use this for initialization
    void Start()
    {
        // so the script knows what to snapshot
        snapShot = FindObjectOfType<CaptureAndSave>();
     AdsHandler.Instance.loadAndroidNative();        
    }

    public void CaptureButtonUp()
    {
        Debug.Log("hello");
        CaptureScreen();

    }


    public void disableButtons()
    {
        Debug.Log("btn hide");
        btn.SetActive(false);
    }

    public void enableButtons()
    {
        Debug.Log("btn visible");
        btn.SetActive(true);
    }

    public void CaptureScreen()
    {
        Debug.Log("hello");
        disableButtons();
        AdsHandler.Instance.loadAndroidNative1();
        snapShot.CaptureAndSaveToAlbum();

        AdsHandler.Instance.obj.Call("showProgressDialog", "FinalSceneObject");
        StartCoroutine(enableButtonsAfterFrame());
        Application.CaptureScreenshot("HOT DOG MAKER" + num++ + ".png");

    }

    // The captures are taken once the frame is drawn, so the button comes back only after that.
    IEnumerator enableButtonsAfterFrame()
    {
        yield return new WaitForEndOfFrame();
        enableButtons();
    }

    public void screenShotCapture()
    {

        string path = Application.persistentDataPath + "/HOT DOG MAKER" + (num - 1) + ".png";

        Debug.Log("call back  of capture screenshot");
        AdsHandler.Instance.loadAndroidNative1();
        AdsHandler.Instance.obj.Call("savePhoto", path);
        AdsHandler.Instance.loadAndroidNative1();
        AdsHandler.Instance.obj.Call("showToast", "Image saved successfully !");

    }

}
