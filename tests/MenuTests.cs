/*
 * Each test starts the game through Play.Fresh or Host.Start and drives it with host commands:
 * "send" calls a button handler and "key escape" presses the back key. It then asserts on the
 * printed text. The Kidoz, analytics, sound and URL stubs only print, so an ad call, a sound or an
 * opened page shows up as a line of output. The "Panels:" lines are matched to tell which panel a
 * step opened or closed. Carriage returns are removed before such comparisons, so line ends match
 * on any platform.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The main menu and its popups, the back key, the daily bonus and the sound at start.
/// </summary>
public class MenuTests
{
	[Fact]
	public void MainMenuLoadsTheAdsHidesBannerAndPanelAndLogsItsScreen ()
	{
		string start = Play.Fresh ();
		foreach (string said in new[] { "loadBanner False TOP", "loadInterstitialAd False", "addPanelToView BOTTOM START", "loadRewardedAd False", "Analytics: screen Main Menu" })
			Assert.Contains (said, start);
		// The screen view is logged first, and the banner and panel are hidden on the two lines
		// right after it.
		Assert.Contains ("Main Menu\nKidoz: hideBanner\nKidoz: changePanelVisibility False\n", start.Replace ("\r", ""));
		Play.Shows ("soundOn", "soundOn: active");
		// The volume is zeroed without the menu's knowledge. Leaving and coming back, with one
		// 0.02-second frame (Engine.Step) to run, must still switch the sound icons.
		AudioListener.volume = 0;
		Play.Do ("send MainMenu OnPlayButtonClicked");
		GameNavigationController.Instance.PopMenu ();
		Play.Do ("wait 0.02");
		Play.Shows ("soundOn", "soundOn: inactive");
		Play.Shows ("soundOff", "soundOff: active");
		Assert.Contains ("Kidoz: changePanelVisibility True", Play.Do ("send MainMenu OnMoreGamesButtonClicked"));
	}

	[Fact]
	public void GameStartsWithMusicAndClicksHeard ()
	{
		Assert.StartsWith ("Sound: menuBGSound", Play.Fresh ());
		Assert.Contains ("Sound: buttonClickSound", Play.Do ("send MainMenu OnStoreButtonClicked"));
	}

	[Fact]
	public void MenuButtonsOpenSelectionStoreAndPrivacyPolicy ()
	{
		Play.Fresh ();
		Assert.Contains ("Panels: MainMenu > PrivacyPolicy", Play.Do ("send MainMenu OnPrivacyPolicyButtonClicked"));
		Assert.EndsWith ("Panels: MainMenu\n", Play.Do ("send PrivacyPolicy OnOkButtonClicked").Replace ("\r", ""));
		Assert.Contains ("Panels: MainMenu > StorePanel", Play.Do ("send MainMenu OnStoreButtonClicked"));
		Play.Fresh ();
		Assert.Contains ("Panels: MainMenu > SelectionScene", Play.Do ("send MainMenu OnPlayButtonClicked"));
	}

	[Fact]
	public void SoundButtonMutesSilentlyAndUnmutesWithAClick ()
	{
		Play.Fresh ();
		// The stub AudioSource prints nothing while AudioListener.volume is 0, so the muting click
		// is silent and the unmuting click is heard.
		Assert.DoesNotContain ("Sound:", Play.Do ("send MainMenu OnSoundButtonClickecd"));
		Assert.Equal (0, AudioListener.volume);
		Play.Shows ("soundOff", "soundOff: active");
		Play.Shows ("soundOn", "soundOn: inactive");
		Assert.Contains ("Sound: buttonClickSound", Play.Do ("send MainMenu OnSoundButtonClickecd"));
		Assert.Equal (1, AudioListener.volume);
		Play.Shows ("soundOn", "soundOn: active");
	}

	[Fact]
	public void RatePopupFillsStarsAndSendsLowRatingsToMailAndHighOnesToTheStore ()
	{
		Play.Fresh ();
		Play.Do ("send MainMenu OnFeedBackClicked", "send starsRoot btnStarClicked 4");
		Play.Shows ("4", "mainTexture fullStar");
		// After a rating of 4, star 4 is full and star 5 is empty.
		Play.Shows ("5", "mainTexture emptyStar");
		Assert.Contains ("OpenURL: market://details?id=", Play.Do ("send RateUsPopup btnRate"));
		string mail = Play.Do ("send MainMenu OnFeedBackClicked", "send starsRoot btnStarClicked 2", "send RateUsPopup btnRate");
		Assert.Contains ("Analytics: event Feedback / Rate / Email", mail);
		Assert.Contains ("OpenURL: mailto:feedback@games.example?subject=Deficiencies%20in%20Dentist%20Mania&body=Hello!%20Following", mail);
		Assert.Contains ("Mania%0a\n", mail.Replace ("\r", ""));
		string notNow = Play.Do ("send MainMenu OnFeedBackClicked", "send RateUsPopup btnNotNow");
		Assert.Contains ("Analytics: event Feedback / Not Now / Button Clicked / 0", notNow);
		Assert.EndsWith ("Panels: MainMenu\n", notNow.Replace ("\r", ""));
	}

	[Fact]
	public void BackKeyOnTheMainMenuAsksToQuit ()
	{
		Play.Fresh ();
		Assert.Contains ("Panels: MainMenu > QuitPopup", Play.Do ("key escape"));
		Assert.EndsWith ("Panels: MainMenu\n", Play.Do ("send QuitPopup OnNoButtonPressed").Replace ("\r", ""));
		Play.Do ("send MainMenu OnPlayButtonClicked");
		// The newline right after SelectionScene shows that the back key opened no quit popup on
		// that screen.
		Assert.Contains ("Panels: MainMenu > SelectionScene\n", Play.Do ("key escape").Replace ("\r", ""));
		GameNavigationController.Instance.PopMenu ();
		Assert.Contains ("Application.Quit", Play.Do ("key escape", "send QuitPopup OnYesButtonPressed"));
		Assert.True (Engine.quit);
	}

	[Fact]
	public void DailyBonusShowsOnTheFirstStartOfTheDayOnly ()
	{
		string first = Host.Start (true);
		Assert.Contains ("Sound: dailyBonusSound", first);
		Assert.Contains ("Panels: MainMenu > DailyBonusPopup", first);
		Assert.EndsWith ("Panels: MainMenu\n", Play.Do ("send DailyBonusPopup OnCloseButtonClicked").Replace ("\r", ""));
		// A second start keeps the saved PlayerPrefs, so no bonus popup comes up again and
		// MainMenu stays last.
		Assert.EndsWith ("Panels: MainMenu\n", Host.Start ().Replace ("\r", ""));
	}
}
