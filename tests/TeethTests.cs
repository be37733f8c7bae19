/*
 * Drives the second treatment screen through the forceps, the teeth popup and the locked-tooth
 * video, asserting on the text returned by Play.Do, on GameManager flags and on PlayerPrefs. Every
 * fact starts at Play.ScreenTwo, and the forceps facts first mark "Tool5" done so the forceps can
 * be used. Pulling a black tooth opens teethPopup. The index sent to TeethItemClicked then picks
 * the replacement; index 2 opens WatchVideoPopup and stays locked until Kidoz.Reward is raised.
 */
using KidozSDK;
using UnityEngine;
using Xunit;

/// <summary>
/// The forceps and the teeth popup, the older per-tooth script, and the locked teeth that a
/// rewarded video unlocks.
/// </summary>
public class TeethTests
{
	[Fact]
	public void ForcepsPullABlackToothAndTheTappedToothFillsItsQuadrant ()
	{
		Play.ScreenTwo ();
		Play.Panel ().ToolsApplyDone ("Tool5");
		Assert.Contains ("Sound: toothExtractingSound", Play.Do ("send Forceps OnClick", "touch Forceps rightUpBlackTeeth 1"));
		GameManager game = Singleton<GameManager>.Instance;
		// Pulling rightUpBlackTeeth sets only the right-upper quadrant flag.
		Assert.True (game.teethUpRight && !game.teethUpLeft && !game.teethDownLeft && !game.teethDownRight);
		Assert.True (Host.Find ("blacklayerBG").activeSelf);
		Play.Shows ("teethPopup", "direction forward");
		// While the popup is open, a second pull is refused because a collider is off.
		Assert.Contains ("a collider is off", Play.Do ("touch Forceps rightUpBlackTeeth 1"));
		Play.Do ("send teethPopup TeethItemClicked 0");
		// Item 0 fills the right-upper quadrant with texture 0 and hides its black tooth.
		Play.Shows ("rightupTeeth", "rightupTeeth: active", "mainTexture 0");
		Play.Shows ("rightUpBlackTeeth", "rightUpBlackTeeth: inactive");
		Play.Do ("touch Forceps leftDownBlackTeeth 1", "send teethPopup TeethItemClicked 1", "touch Forceps rightDownBlackTeeth 1", "send teethPopup TeethItemClicked 1");
		// After three quadrants the tartar remover is still disabled; it turns on only once the
		// fourth is filled and a second has passed.
		Play.Shows ("TarterRemover", "BoxCollider: enabled False");
		Play.Do ("touch Forceps leftUpBlackTeeth 1", "send teethPopup TeethItemClicked 1", "wait 1");
		Play.Shows ("TarterRemover", "BoxCollider: enabled True");
		Play.Shows ("checkListTick6", "direction forward");
	}

	[Fact]
	public void OlderToothScriptFillsTheFlaggedQuadrantFromItsOwnName ()
	{
		Play.ScreenTwo ();
		Play.Panel ().ToolsApplyDone ("Tool5");
		// The message goes to the object named "0"; although the argument is 1, the left-lower
		// quadrant gets texture 0 and teethCounter becomes 1.
		Play.Do ("send Forceps OnClick", "touch Forceps leftDownBlackTeeth 1", "send 0 TeethItemClicked 1");
		Play.Shows ("leftDownTeeth", "leftDownTeeth: active", "mainTexture 0");
		Assert.Equal (1, Singleton<GameManager>.Instance.teethCounter);
	}

	[Fact]
	public void LockedToothOffersTheVideoAndStaysLockedWithoutAReward ()
	{
		Play.ScreenTwo ();
		// Item 2 is locked, so instead of filling a quadrant it pushes WatchVideoPopup over the
		// screen.
		Assert.Contains ("PlayTreatmentSceneTwo > WatchVideoPopup", Play.Do ("send teethPopup TeethItemClicked 2"));
		Assert.Contains ("Kidoz: showRewardedAd", Play.Do ("send WatchVideoPopup OnWatchButtonClicked", "wait 1"));
		Assert.EndsWith ("PlayTreatmentSceneTwo\n", Play.Do ("send WatchVideoPopup OnCloseButtonClicked").Replace ("\r", ""));
		// Closing without a reward leaves the stored value "True" and lock2 visible.
		Assert.Equal ("True", PlayerPrefs.GetString ("2_Teeth3"));
		Assert.True (Host.Find ("lock2").activeSelf);
	}

	[Fact]
	public void RewardUnlocksTheToothAndCongratulates ()
	{
		Play.ScreenTwo ();
		Play.Do ("send teethPopup TeethItemClicked 2", "send WatchVideoPopup OnWatchButtonClicked");
		// The reward turns the PlayerPrefs value to "False", hides the lock child of teeth[2] and
		// opens CongratzPopup with the tooth's name and a 193 by 290 image.
		Kidoz.Reward ();
		Assert.EndsWith ("PlayTreatmentSceneTwo > CongratzPopup\n", Play.Do ("wait 0.1").Replace ("\r", ""));
		Assert.Equal ("False", PlayerPrefs.GetString ("2_Teeth3"));
		Assert.False (Object.FindObjectOfType<TeethNew> ().teeth [2].transform.GetChild (0).gameObject.activeSelf);
		Play.Shows ("imageName", "text Teeth");
		Play.Shows ("imageHolder", "mainTexture 2", "width 193, height 290");
		// The popup is still open 5.9 seconds after the reward and gone by 6.1.
		Assert.Contains ("CongratzPopup", Play.Do ("wait 5.8"));
		Assert.EndsWith ("PlayTreatmentSceneTwo\n", Play.Do ("wait 0.2").Replace ("\r", ""));
	}
}
