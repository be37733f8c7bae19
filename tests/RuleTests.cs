/*
 * Checks the game's shared rules with xUnit facts that drive the scene through the Play, Host and
 * Engine helpers. Each fact asserts on the text those helpers return, on PlayerPrefs and on live
 * GameObjects. Every fact begins from Play.Fresh, Play.Treatment or Host.Start before acting.
 * Timed behaviour is observed by advancing time with "wait" commands. One fact sets the static
 * Singleton<CavityFiller>.applicationIsQuitting and clears it in a finally block, so the flag
 * cannot leak into other facts even when its assertion fails.
 */
using KidozSDK;
using UnityEngine;
using Xunit;
using State = GameNavigationController.GameState;

/// <summary>
/// The rules the jobs rest on: navigation, singletons, the lock rule, the starts of the game,
/// pause and the ad calls.
/// </summary>
public class RuleTests
{
	[Fact]
	public void NavigationOpensPopupsOverPanelsAndMakesReplacedPanelsAfresh ()
	{
		Play.Fresh ();
		GameNavigationController nav = GameNavigationController.Instance;
		nav.PushPanel (State.SelectionScene);
		// Index 1 holds the panel above MainMenu; the reference is kept so later checks can tell
		// whether this same object survived or was replaced.
		GameObject selection = nav.openPanels [1];
		nav.PushPanel (State.RateUsPopup);
		// The short wait lets the popup settle, then the panel under it must still be active,
		// because popups open over panels instead of replacing them.
		Play.Do ("wait 0.1");
		Assert.True (selection && selection.activeInHierarchy);
		nav.PopMenu ();
		nav.PushPanel (State.PlayTreatmentScene);
		nav.PushPanel (State.PlayTreatmentSceneTwo);
		Assert.Contains ("Panels: MainMenu > SelectionScene > PlayTreatmentScene > PlayTreatmentSceneTwo", Play.Do ("wait 0.1"));
		// Unity's bool conversion makes a destroyed GameObject false, so this asserts the original
		// SelectionScene object was gone once the treatment panels were open.
		Assert.False (selection);
		nav.PopMenuToState (State.SelectionScene);
		Assert.Contains ("Panels: MainMenu > SelectionScene\n", Play.Do ("wait 0.1").Replace ("\r", ""));
		// Popping back to SelectionScene must build a new object, so slot 1 is live yet differs
		// from the saved reference.
		Assert.True (nav.openPanels [1] && nav.openPanels [1] != selection);
		Assert.Null (nav.openPanels [0]);
		nav.PopMenu ();
		Assert.True (nav.openPanels [0] && nav.openPanels [0].name == "MainMenu");
	}

	[Fact]
	public void SingletonFindsTheLiveInstanceOrMakesOneAndGivesNullWhenQuitting ()
	{
		Play.Fresh ();
		Assert.Equal ("GameManager", Singleton<GameManager>.Instance.gameObject.name);
		CavityFiller made = Singleton<CavityFiller>.Instance;
		Assert.Same (made, Object.FindObjectOfType<CavityFiller> ());
		// With the quitting flag set, Instance must give null instead of finding or creating an
		// object.
		Singleton<CavityFiller>.applicationIsQuitting = true;
		try {
			Assert.Null (Singleton<CavityFiller>.Instance);
		} finally {
			Singleton<CavityFiller>.applicationIsQuitting = false;
		}
	}

	[Fact]
	public void BaseItemLocksWhenMissingAndNeverRelocksAnUnlock ()
	{
		Host.Start (true);
		// Nothing is stored under "9_Test" yet, and that missing value must read as locked.
		BaseItem item = new BaseItem ("9", "Test", BaseItem.CurrencyType.Default, 0, true);
		Assert.True (item.isLocked);
		item.isLocked = false;
		// Locking again after an unlock must not write back, so the stored string stays "False".
		item.isLocked = true;
		Assert.Equal ("False", PlayerPrefs.GetString ("9_Test"));
		// Deleting the key brings back the missing case, which reads as locked again.
		PlayerPrefs.DeleteKey ("9_Test");
		Assert.True (item.isLocked);
	}

	[Fact]
	public void FirstStartMarksThePlayAndLaterStartsDeleteTheUnlocks ()
	{
		// The first run must log the PlayerPrefs setup within two seconds and set G13_played to 1.
		Assert.Contains ("Making Playerpefs", Play.Fresh () + Play.Do ("wait 2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("G13_played"));
		// An unlock is stored for tooth "2" so the next start can be seen resetting it.
		PlayerPrefs.SetString ("2_Teeth3", "False");
		// A later start shows no daily bonus popup and keeps the unlock until the delayed reset
		// runs two seconds on.
		Assert.DoesNotContain ("DailyBonusPopup", Host.Start ());
		Assert.False (Singleton<GameManager>.Instance.teethList ["2"].isLocked);
		Assert.Contains ("Reset done", Play.Do ("wait 2"));
		Assert.True (Singleton<GameManager>.Instance.teethList ["2"].isLocked);
	}

	[Fact]
	public void PauseFreezesInvokesUntilUnpaused ()
	{
		Play.Treatment ();
		// While paused, the invoked crying must not come in four seconds; after unpausing it must
		// come within three.
		Singleton<GameManager>.Instance.PauseGame ();
		Assert.DoesNotContain ("Crying", Play.Do ("wait 4"));
		Singleton<GameManager>.Instance.UnPauseGame ();
		Assert.Contains ("Crying", Play.Do ("wait 3"));
	}

	[Fact]
	public void KidozMethodsMapsEachAdAndHearsTheReward ()
	{
		Play.Fresh ();
		GameManager game = Singleton<GameManager>.Instance;
		// Host.Said captures the lines written while the lambda runs, one per ad call.
		string said = Host.Said (() => {
			foreach (string type in new[] { "BANNER", "PANEL", "INTERSTITIAL", "REWARDED" })
				game.ShowKidozAd (type);
			game.HideKidozAd ("BANNER");
			game.HideKidozAd ("PANEL");
		});
		// Line breaks become "|" so the order of all six calls is compared as one string; showing
		// and hiding a panel both go through changePanelVisibility with True or False.
		Assert.Equal ("Kidoz: showBanner|Kidoz: changePanelVisibility True|Kidoz: showInterstitial|Kidoz: showRewardedAd|Kidoz: hideBanner|Kidoz: changePanelVisibility False|",
			said.Replace ("\r", "").Replace ("\n", "|"));
		Assert.False (game.isRewarded);
		// Before the reward isRewarded is false, and raising it must set the flag.
		Kidoz.Reward ();
		Assert.True (game.isRewarded);
	}
}
