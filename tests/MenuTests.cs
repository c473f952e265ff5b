/*
 * Covers scenes 0 and 1: the splash, which scales its logo in and goes to the menu after a set
 * time or on a tap, and the menu, with its tweened buttons, ad calls and store and link buttons.
 * The rating, exit and rewarded video dialogs sit at x 500 when away and move to the origin when
 * shown. Their tests read those positions, the launch count stored under "RatingDialog" in
 * PlayerPrefs, and the lines GameTest logs. The constructor deletes all prefs, so the count starts
 * at zero in every test.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void Splash_ScalesIn_ShowsTheLeavesAfterItsTime_ThenLoadsTheMenu ()
	{
		Program.Load (0);
		GameObject logo = GameObject.Find ("logo");
		Assert.True (logo.transform.localScale.x < 1);
		Program.Run (0.8f);
		// The leaves are still off at 0.8 s and on by 1.1 s, when the logo's scale reaches 1;
		// three more seconds load the menu.
		Assert.False (GameObject.Find ("leaf_1").GetComponent<SpriteRenderer> ().enabled);
		Program.Run (0.3f);
		Assert.True (GameObject.Find ("leaf_1").GetComponent<SpriteRenderer> ().enabled);
		Assert.True (GameObject.Find ("leaf_2").GetComponent<SpriteRenderer> ().enabled);
		Assert.Equal (1, logo.transform.localScale.x, 3);
		Program.Run (3);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void SplashTap_LoadsTheMenu ()
	{
		Program.Load (0);
		Program.Tap ("logo", "splashC");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void Menu_TweensItsButtons_ShowsAds_AndItsButtonsWork ()
	{
		Program.Load (1);
		Program.Run (0.3f);
		Assert.True (GameObject.Find ("playbtn").transform.localScale.x > 1);
		Assert.True (GameObject.Find ("title").transform.eulerAngles.z > 0);
		// Within its first 0.3 s the menu requests an interstitial and a banner with the arguments
		// shown.
		Assert.Contains ("ConsoliAds ShowInterstitial 2", log);
		Assert.Contains ("ConsoliAds ShowBanner 0", log);
		Program.Tap ("menu", "morebtn");
		Assert.Contains ("OpenURL https://example.com/more-games", log);
		Program.Tap ("menu", "restorebtn");
		Assert.Contains ("Restore", log);
		Program.Tap ("menu", "removeAdsf");
		Assert.Contains ("OnMarketPurchaseStarted: item.removeads", log);
		Program.Tap ("menu", "playbtn");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void Rating_CountsLaunches_AndSlidesInOnTheFifth_ThenCountsFromOne ()
	{
		for (int launch = 1; launch <= 4; launch++) {
			Program.Load (1);
		}
		// Four loads leave the count at 4 and the dialog away; the fifth wraps the count to 1 and
		// slides the dialog in to y 0. The 1.1 s run gives the slide time.
		Program.Run (1.1f);
		Assert.Equal (4, PlayerPrefs.GetInt ("RatingDialog"));
		Assert.Equal (500, GameObject.Find ("RatingDialog").transform.position.x);
		Program.Load (1);
		Program.Run (1.1f);
		Assert.Equal (1, PlayerPrefs.GetInt ("RatingDialog"));
		Assert.Equal (0, GameObject.Find ("RatingDialog").transform.position.y);
	}

	[Fact]
	public void Rating_ButtonsOpenTheirPages_MoveTheDialogAway_AndResetTheCounter ()
	{
		Program.Load (1);
		GameObject rating = GameObject.Find ("RatingDialog");
		// The dialog is moved in by hand so that its return to x 500 can be seen.
		rating.transform.position = new Vector3 ();
		Program.Tap ("RatingDialog", "SendEmailBtnPress");
		// The mail subject must escape spaces as %20, never as "+".
		Assert.Contains (log, line => line.StartsWith ("OpenURL mailto:support@example.com?subject=Feedback%3A%20") && !line.Contains ("+"));
		Assert.Equal (0, PlayerPrefs.GetInt ("RatingDialog"));
		Assert.Equal (500, rating.transform.position.x);
		// The counter is set to 3 before each button so that its reset to 0 shows.
		PlayerPrefs.SetInt ("RatingDialog", 3);
		Program.Tap ("RatingDialog", "rateUsBtnPress");
		Assert.Contains ("OpenURL market://details?id=com.example.game", log);
		Assert.True (PlayerPrefs.HasKey ("RatingDate"));
		Assert.Equal (0, PlayerPrefs.GetInt ("RatingDialog"));
		PlayerPrefs.SetInt ("RatingDialog", 3);
		Program.Tap ("RatingDialog", "LaterBtnPress");
		Assert.Equal (0, PlayerPrefs.GetInt ("RatingDialog"));
	}

	[Fact]
	public void Exit_EscapeSlidesTheDialogIn_YesQuits_NoMovesItAway ()
	{
		Program.Load (1);
		// Escape is held for one 0.1 s frame and then released; another 1.1 s lets the dialog
		// reach x 0.
		Input.key = KeyCode.Escape;
		Program.Run (0.1f);
		Input.key = KeyCode.None;
		Program.Run (1.1f);
		GameObject exit = GameObject.Find ("ExitDialog");
		Assert.Equal (0, exit.transform.position.x, 3);
		Program.Tap ("ExitDialog", "onYesBtnPress");
		Assert.Contains ("Quit", log);
		Program.Tap ("ExitDialog", "onNoBtnPress");
		Assert.Equal (500, exit.transform.position.x);
	}

	[Fact]
	public void Exit_EscapeIsIgnoredWhileTheRatingCounterIsZero ()
	{
		Program.Load (1);
		// Later sets the counter to 0, and while it is zero Escape leaves the exit dialog at x
		// 500.
		Program.Tap ("RatingDialog", "LaterBtnPress");
		Input.key = KeyCode.Escape;
		Program.Run (1.2f);
		Assert.Equal (500, GameObject.Find ("ExitDialog").transform.position.x);
	}

	[Fact]
	public void RewardedVideo_SendsItsMessageOnCompletion_AndSkipMovesItAway ()
	{
		Program.Load (1);
		// A completed video logs the same Restore line as the restore button.
		Program.Tap ("RewardedVideo", "onRewardedVideoCompleted");
		Assert.Contains ("Restore", log);
		GameObject video = GameObject.Find ("RewardedVideo");
		video.transform.position = new Vector3 ();
		Program.Tap ("RewardedVideo", "onSkipButtonPressed");
		Assert.Equal (500, video.transform.position.x);
	}
}
