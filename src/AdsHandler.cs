/*
 * A lazily created singleton that bridges to Android Java classes. Each load method builds an
 * AndroidJavaClass from a class name, calls its static instance method, and reads its static
 * _instance field into obj, which callers then use for Call. A load must run before any use of
 * obj. Each load replaces all three fields, so obj refers to whichever Java class was loaded last.
 */
using UnityEngine;

public class AdsHandler
{
    private static AdsHandler instance;

    public AndroidJavaClass adTest;

    public AndroidJavaObject _adTestObj;

    public AndroidJavaObject obj;


    /// <summary>
    /// The private constructor means the only way to get an object is through Instance.
    /// </summary>
    private AdsHandler()
    {

    }

    public static AdsHandler Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new AdsHandler();
            }
            return instance;

        }
    }
    // Use this for initialization
    void Start()
    {
    }
  

    // Update is called once per frame
    void Update()
    {

    }

    public void InitializeAds()
    { 
        loadAndroidNative();
    }

    public void CheckInstalledApp(string AppPackage)
    {
        // Reloading here makes obj point at the first Java class again, even if loadAndroidNative1
        // ran last.
        loadAndroidNative();
        obj.Call("CheckInstalledApp", AppPackage);
    }

    public void loadAndroidNative()
    {
        Debug.Log("LOAD ECLIPSE JAR FILE");
        adTest = new AndroidJavaClass("com.plum.androidlib.AdsClass");
        // The static instance method is called before the _instance field is read. The call's
        // result goes to _adTestObj, and obj takes the field.
        _adTestObj = adTest.CallStatic<AndroidJavaObject>("instance");

        obj = adTest.GetStatic<AndroidJavaObject>("_instance");
    }
    public void loadAndroidNative1()
    {
        Debug.Log("LOAD ECLIPSE JAR FILE");
        adTest = new AndroidJavaClass("com.dravetix.AdsClass1");
        _adTestObj = adTest.CallStatic<AndroidJavaObject>("instance");

        obj = adTest.GetStatic<AndroidJavaObject>("_instance");
    }
}
