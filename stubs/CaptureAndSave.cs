// Stand-in for the CaptureAndSave plug-in, which saves the screen to the phone's photo album: the renderer is
// not rebuilt, so a blank capture goes into an album folder under persistentDataPath once the frame is drawn.
using System;
using System.IO;
using UnityEngine;

public class CaptureAndSave : MonoBehaviour
{
	public void CaptureAndSaveToAlbum ()
	{
		string path = Path.Combine (Application.persistentDataPath, "Album", "capture_" + DateTime.Now.Ticks + ".png");
		Application.captures.Add (path);
	}
}
