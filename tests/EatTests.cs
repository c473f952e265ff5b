/*
 * Runs the final eat scene, reached through GameTest.Eat, which picks a background on screen 5 and
 * presses next. The tests check that the end covers reuse the chosen background's sprite and that
 * a tap bites the dish only after the eat button. They also cover home, play again, the screenshot
 * button, the photo capture object and the camera capture. Pointer and button input are set on
 * Input before Program.Run so the next frame reads them. File and log checks count what lands
 * under Application.persistentDataPath and what GameTest has logged.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class EatTests : GameTest
{
	[Fact]
	public void Eat_CoversShowTheBackground_ATapAfterEatLeavesABite_AndHomeClearsThePieces ()
	{
		eating eat = Eat ();
		// The bg2 piece carried from screen 5 supplies the sprite that both covers must share as
		// the same instance.
		Sprite background = GameObject.FindGameObjectWithTag ("bg2").GetComponent<SpriteRenderer> ().sprite;
		Assert.Same (background, eat.homeS.GetComponent<SpriteRenderer> ().sprite);
		Assert.Same (background, eat.playAgS.GetComponent<SpriteRenderer> ().sprite);
		Program.Tap ("screen", "eatUp");
		Assert.True (eat.eatTxt.activeSelf);
		// The pointer goes 64 pixels right of centre, and the bite mask is expected at x 0.5 and z
		// -0.31.
		Input.mousePosition = new Vector3 (360 + 64, 640, 0);
		// Button 0 is the left button, so the next frame sees a left press.
		Input.mouseButtonDown = 0;
		Program.Run (0.1f);
		Assert.Equal (0.5f, eat.ms.myMask2.transform.position.x, 3);
		Assert.Equal (-0.31f, eat.ms.myMask2.transform.position.z, 3);
		Assert.False (eat.eatTxt.activeSelf);
		// After the bite the dish's sprite and its button are both off.
		Assert.False (eat.ms.GetComponent<SpriteRenderer> ().enabled);
		Assert.False (eat.ms.GetComponent<tk2dButton> ().enabled);
		Program.Tap ("screen", "homeBtn");
		Assert.Equal (1, Application.loadedLevel);
		// Home loads the menu and must destroy the three tagged pieces carried from screen 5.
		Assert.All (new [] { "addon2", "sideorder2", "bg2" }, tag => Assert.Empty (GameObject.FindGameObjectsWithTag (tag)));
	}

	[Fact]
	public void Dish_IgnoresTapsBeforeEat ()
	{
		eating eat = Eat ();
		// There is no eat tap first, so this press must create no mask and must leave the dish
		// shown.
		Input.mouseButtonDown = 0;
		Program.Run (0.1f);
		Assert.Null (eat.ms.myMask2);
		Assert.True (eat.ms.GetComponent<SpriteRenderer> ().enabled);
	}

	[Fact]
	public void ScreenshotButton_HidesTheButtons_WritesTheFile_AndShowsThemAfterASecond_ThenPlayAgainLoadsTheGrill ()
	{
		eating eat = Eat ();
		string file = Path.Combine (Application.persistentDataPath, "Screenshot.png");
		// Deleting first means File.Exists afterwards proves this tap wrote the file.
		File.Delete (file);
		Program.Tap ("screen", "setScreen");
		Assert.True (File.Exists (file));
		// All four buttons are hidden at once after the tap; Run (1) then brings them back and
		// logs the saved message.
		Assert.False (eat.home.activeSelf || eat.playAg.activeSelf || eat.eat.activeSelf || eat.shot.activeSelf);
		Program.Run (1);
		Assert.Contains ("File Saved to Gallery", log);
		Assert.True (eat.home.activeSelf && eat.playAg.activeSelf && eat.eat.activeSelf && eat.shot.activeSelf);
		Program.Tap ("screen", "playABtn");
		Assert.Equal (2, Application.loadedLevel);
		// Play again goes to scene 2, the grill, where exactly one sausage2 object must exist.
		Assert.Single (GameObject.FindGameObjectsWithTag ("sausage2"));
	}

	[Fact]
	public void PhotoCapture_SavesToTheAlbumBehindTheProgressDialog_AndTheCallbackSavesThePhoto ()
	{
		Eat ();
		FSCMainScript photo = GameObject.FindObjectOfType<FSCMainScript> ();
		Assert.Same (photo, FSCMainScript.Instance);
		string album = Path.Combine (Application.persistentDataPath, "Album");
		// Counts are taken before the tap so each save is checked as exactly one new file.
		int saved = Directory.Exists (album) ? Directory.GetFiles (album).Length : 0;
		int captures = Directory.GetFiles (Application.persistentDataPath).Length;
		bool buttonCaptured = false;
		// Records whether any "Screen captured" line is logged while the button is visible. It
		// must stay false, which means the button is hidden for the capture and shown again
		// afterwards.
		Application.LogCallback capture = (condition, stackTrace, type) => buttonCaptured |= condition.StartsWith ("Screen captured") && photo.btn.activeSelf;
		Application.logMessageReceived += capture;
		Program.Tap ("FinalSceneObject", "CaptureButtonUp");
		Application.logMessageReceived -= capture;
		Assert.Contains ("btn hide", log);
		Assert.False (buttonCaptured);
		Assert.True (photo.btn.activeSelf);
		Assert.Equal (saved + 1, Directory.GetFiles (album).Length);
		Assert.Contains ("Android com.dravetix.AdsClass1.showProgressDialog(FinalSceneObject)", log);
		Assert.Equal (captures + 1, Directory.GetFiles (Application.persistentDataPath).Length);
		Program.Tap ("FinalSceneObject", "screenShotCapture");
		string savePhoto = "Android com.dravetix.AdsClass1.savePhoto(";
		string photoSaved = log.Single (line => line.StartsWith (savePhoto));
		// The saved path is the text between the prefix and the closing parenthesis, hence the
		// length minus the prefix minus one.
		Assert.True (File.Exists (photoSaved.Substring (savePhoto.Length, photoSaved.Length - savePhoto.Length - 1)));
		// The success toast must be the very last line logged.
		Assert.Equal ("Android com.dravetix.AdsClass1.showToast(Image saved successfully !)", log.Last ());
	}

	[Fact]
	public void ScreenShot_ShowsTheCameraAsAScreenSizedSprite ()
	{
		Eat ();
		Program.Tap ("tk2dCamera", "ScreenShot");
		Rect shot = GameObject.Find ("screenshot").GetComponent<SpriteRenderer> ().sprite.rect;
		Assert.Equal (Screen.width, shot.width);
		Assert.Equal (Screen.height, shot.height);
		// Besides the screen-sized sprite, a null targetTexture means the camera draws to the
		// screen again after the capture.
		Assert.Null (GameObject.Find ("tk2dCamera").GetComponent<Camera> ().targetTexture);
	}
}
