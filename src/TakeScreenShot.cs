/*
 * Captures what the tk2dCamera renders and shows it as a sprite on the "screenshot" object.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class TakeScreenShot : MonoBehaviour {
	Camera _camera;
	Texture2D _screenShot;
		
	void Start()
	{
		_camera = GameObject.Find("tk2dCamera").GetComponent<Camera>();
	}
	IEnumerator ScreenShot()
	{
		
		// Waiting for the end of the frame lets the frame finish rendering before the capture.
		yield return new WaitForEndOfFrame();
		RenderTexture rt = new RenderTexture(Screen.width, Screen.height, 24);
		_camera.targetTexture = rt;
		
		
		_screenShot = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		_camera.Render();
		// ReadPixels copies from the active render texture, so rt must be made active before the
		// read.
		RenderTexture.active = rt;
		_screenShot.ReadPixels(new Rect(0, 0,  Screen.width,  Screen.height), 0, 0);
		
		_screenShot.Apply();
		
		// Detaches rt from the camera and from the active slot before destroying it.
		_camera.targetTexture = null;
		RenderTexture.active = null;
		Destroy(rt);
		
		string filename = ScreenShotName( Screen.width,  Screen.height );
		Debug.Log(string.Format("Took screenshot to: {0}", filename ));
		// Pivot (0,0) anchors the sprite at its bottom-left corner.
		Sprite tempSprite = Sprite.Create(_screenShot, new Rect(0,0,Screen.width,Screen.height), new Vector2(0,0));
		
		GameObject.Find("screenshot").GetComponent<SpriteRenderer>().sprite = tempSprite;
		
	}
	
	/// <summary>
	/// Builds a path under the data folder. For example, 1080 by 1920 gives
	/// screens/screen_1080x1920_ plus a timestamp in yyyy-MM-dd_HH-mm-ss form and .png, inside a
	/// screenshots folder.
	/// </summary>
	public static string ScreenShotName(int width, int height)
	{
		return string.Format("{0}/screenshots/screen_{1}x{2}_{3}.png", 
		                     Application.dataPath, 
		                     width, height, 
		                     System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
	}
}
