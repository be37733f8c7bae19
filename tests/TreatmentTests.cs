/*
 * Walks the game from character selection through both treatment screens to the final screen.
 * Assertions cover the text returned by Play and Host, GameManager counters and flags, UITexture
 * alpha and collider states. Play.Treatment opens the first treatment panel and Play.ScreenTwo the
 * second. Facts call Play.Teeth and Play.Braces where later steps need them behind. Tools act
 * through "touch tool target amount" commands and ToolsApplyDone on the current panel, and a
 * finished step starts its checklist tick's tween forward. Timed rules are checked by splitting
 * waits just before and at the expected moment.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The character, the two treatment screens with their tools, and the final screen.
/// </summary>
public class TreatmentTests
{
	[Fact]
	public void CharacterOpensTreatmentWhenUnlockedAndTheStoreWhenLocked ()
	{
		// An unlocked character opens PlayTreatmentScene with character 2 and background 2 shown,
		// while character 0 stays hidden.
		Assert.Contains ("Panels: MainMenu > SelectionScene > PlayTreatmentScene", Play.Treatment ());
		Play.Shows ("Character2", "Character2: active");
		Play.Shows ("background2", "background2: active");
		Play.Shows ("Character0", "Character0: inactive");
		Play.Fresh ();
		// "True" stored for this character means locked, so tapping it pushes StorePanel instead
		// of treatment.
		PlayerPrefs.SetString ("Character_Character", "True");
		Assert.Contains ("Panels: MainMenu > SelectionScene > StorePanel", Play.Do ("send MainMenu OnPlayButtonClicked", "send Character CharacterClicked"));
	}

	[Fact]
	public void TreatmentShowsGermsBlinksAndCriesEveryThreeSeconds ()
	{
		// The counter is set to 3 beforehand to show that starting treatment resets both screen
		// counters to 0.
		Singleton<GameManager>.Instance.screenOneCounter = 3;
		Assert.Contains ("Crying", Play.Treatment ());
		Assert.Equal (0, Singleton<GameManager>.Instance.screenOneCounter + Singleton<GameManager>.Instance.screenTwoCounter);
		Play.Shows ("germs", "germs: active");
		// At 1.5 seconds the eyes are mid-blink; half a second later the lid is hidden and the
		// brow tween runs in reverse.
		Play.Do ("wait 1.5");
		Play.Shows ("eyeLid2", "eyeLid2: active");
		Play.Shows ("eyeBrow5", "direction forward");
		Play.Do ("wait 0.5");
		Play.Shows ("eyeLid2", "eyeLid2: inactive");
		Play.Shows ("eyeBrow4", "direction reverse");
		// Crying came with the start, so the next is due at 3 seconds: none by 2.9, one by 3.0.
		Assert.DoesNotContain ("Crying", Play.Do ("wait 0.9"));
		Assert.Contains ("Crying", Play.Do ("wait 0.1"));
	}

	[Fact]
	public void LightOffShowsTheLedsAndHidesTheHint ()
	{
		Play.Treatment ();
		// Light off plays the click, shows the LEDs and hides the light hint; light on hides the
		// LEDs again.
		Assert.Contains ("Sound: lightClickSound", Play.Do ("send PlayTreatmentScene OnLightOffButtonClicked"));
		Play.Shows ("ledLight1", "ledLight1: active");
		Play.Shows ("lightGesture", "lightGesture: inactive");
		Play.Do ("send PlayTreatmentScene OnLightOnButtonClicked");
		Play.Shows ("ledLight0", "ledLight0: inactive");
	}

	[Fact]
	public void ScreenOneToolsEachHandOnAndTheFifthShowsNext ()
	{
		Play.Treatment ();
		// The suction tool cannot reach water2 before the squirter has put water in the mouth.
		Assert.Contains ("WaterSuction can't touch water2", Play.Do ("touch WaterSuction water2 1"));
		// Touching with amount 101 sets waterInMouth, leaves water1 nearly opaque and water2 above
		// 0.6 alpha.
		Play.Do ("send WaterSquiter ToolPressed", "touch WaterSquiter water1 101");
		Assert.True (Singleton<GameManager>.Instance.waterInMouth);
		Assert.True (Host.Find ("water1").GetComponent<UITexture> ().alpha > 0.99f);
		Assert.True (Host.Find ("water2").GetComponent<UITexture> ().alpha > 0.6f);
		// The squirter's own collider may stay over the water after its bar is full.
		WaterSquiter squirter = Host.Find ("WaterSquiterTool").GetComponent<WaterSquiter> ();
		// Calling OnTriggerStay directly within one frame checks that this extra contact plays no
		// sparkle sound again.
		Assert.DoesNotContain ("Sound: sparklesSounds", Host.Said (() => Engine.Frame (() => Engine.Call (squirter, "OnTriggerStay", Host.Find ("water1").GetComponent<Collider> ()))));
		// Suction at 101 clears both water layers and starts the first checklist tick.
		Play.Do ("wait 1", "touch WaterSuction water2 101", "wait 1");
		Assert.True (Host.Find ("water1").GetComponent<UITexture> ().alpha < 0.01f);
		Assert.Equal (0f, Host.Find ("water2").GetComponent<UITexture> ().alpha);
		Play.Shows ("checkListTick1", "direction forward");
		// The tissue wipes all three saliva targets, and the brush needs ToolPressed before it
		// cleans.
		Play.Touch ("Tissue", 120, "saliva0", "saliva1", "saliva2");
		Play.Do ("wait 1", "send Brush ToolPressed");
		Play.Touch ("Brush", 95, "yellowTeeth0", "yellowTeeth1", "yellowTeeth2", "yellowTeeth3", "yellowTeeth4", "yellowTeeth5",
				"yellowTeeth6", "yellowTeeth7", "yellowTeeth8", "yellowTeeth9", "yellowTeeth10");
		Play.Do ("wait 1");
		Play.Shows ("saliva2", "saliva2: inactive");
		Play.Shows ("yellowTeeth10", "yellowTeeth10: inactive");
		// With yellowTeeth0 to 10 cleaned, the brush tick has not started; yellowTeeth11 is still
		// needed.
		Play.Shows ("checkListTick3", "direction none");
		Play.Do ("touch Brush yellowTeeth11 95", "wait 1");
		Play.Shows ("checkListTick3", "direction forward");
		// The brush step alone leaves nextButton hidden.
		Play.Shows ("nextButton", "nextButton: inactive");
		Assert.Contains ("Panels: MainMenu > SelectionScene > PlayTreatmentScene > PlayTreatmentSceneTwo", Play.ScreenTwo ());
	}

	[Fact]
	public void GermKillerKillsEachGermAndTheLastHidesTheGermsAndShowsNext ()
	{
		Play.Treatment ();
		Singleton<GameManager>.Instance.screenOneCounter = 4;
		Play.Panel ().ToolsApplyDone ("Tool4");
		// The first two germs die with different sounds while the germs group stays visible.
		string output = Play.Do ("send GermKiller OnClick") + Play.Touch ("GermKiller", 1, "germ0", "germ1");
		// Matching with the trailing newline proves the plain germsDeathSound line is present, not
		// only germsDeathSound2.
		Assert.Contains ("Sound: germsDeathSound\n", output.Replace ("\r", ""));
		Assert.Contains ("Sound: germsDeathSound2", output);
		Assert.False (Host.Find ("germ1").activeSelf);
		Assert.True (Host.Find ("germs").activeSelf);
		// The last germ hides the group, shows nextButton and ticks step 4.
		Play.Do ("touch GermKiller germ2 1", "wait 1");
		Assert.False (Host.Find ("germs").activeSelf);
		Assert.True (Host.Find ("nextButton").activeSelf);
		Play.Shows ("checkListTick4", "direction forward");
		// A finished tool is recognised by its color starting at RGBA(0.5.
		Play.Shows ("GermKiller", "color RGBA(0.5");
	}

	[Fact]
	public void ScreenTwoToolsRemovePlaqueTartarAndCavitiesThenBracesShowNext2 ()
	{
		Play.ScreenTwo ();
		Play.Do ("send PlaqueRemover OnClick");
		Play.Touch ("PlaqueRemover", 1, "Cavity2", "Cavity14", "Cavity21");
		// Plaque removal lets Cavity14 fall under gravity and dims the tool.
		Play.Shows ("Cavity14", "useGravity True");
		Play.Shows ("PlaqueRemover", "color RGBA(0.5");
		// Before Play.Teeth the tartar remover leaves Cavity8 in place; afterwards one touch
		// halves its alpha and a second hides it with its pointer.
		Play.Do ("touch TarterRemover Cavity8 1");
		Play.Shows ("Cavity8", "Cavity8: active");
		Play.Teeth ();
		Play.Do ("touch TarterRemover Cavity8 1");
		Play.Shows ("Cavity8", "alpha 0.5");
		Play.Do ("touch TarterRemover Cavity8 1");
		Play.Shows ("Cavity8", "Cavity8: inactive");
		Play.Shows ("tartarPointer0", "tartarPointer0: inactive");
		// The tartar remover cannot touch the cavity filler.
		Assert.Contains ("TarterRemover can't touch CavityFiller", Play.Do ("touch TarterRemover CavityFiller 1"));
		// After Play.Braces the cavities show filled, the filler is dimmed, the braces hidden and
		// nextButton2 active.
		Play.Braces ();
		Play.Shows ("Cavity30", "UITexture: enabled True");
		Play.Shows ("CavityFiller", "color RGBA(0.5");
		Play.Shows ("teethTween3", "direction forward");
		Play.Shows ("checkListTick9", "direction forward");
		Play.Shows ("bracesOnTeeth", "bracesOnTeeth: inactive");
		Play.Shows ("nextButton2", "nextButton2: active");
	}

	[Fact]
	public void CavityFillerHandsOverToTheBracesAndTicksItsStep ()
	{
		Play.ScreenTwo ();
		Play.Panel ().ToolsApplyDone ("Tool7");
		Play.Do ("send CavityFiller OnClick");
		Play.Touch ("CavityFiller", 1, "Cavity5", "Cavity17");
		// Cavity17 is filled and its collider turned off, while the braces stay disabled until
		// Cavity30 is filled.
		Play.Shows ("Cavity17", "UITexture: enabled True", "BoxCollider: enabled False");
		Play.Shows ("Braces", "BoxCollider: enabled False");
		Assert.Contains ("Sound: dentistGrillSound", Play.Do ("touch CavityFiller Cavity30 1"));
		Play.Shows ("Braces", "BoxCollider: enabled True", "TweenScale: enabled True");
		Play.Shows ("handPointer", "handPointer: active");
		Play.Do ("wait 0.5");
		// Half a second after the braces open, screenTwoCounter is 1 and the filler's tick runs
		// forward.
		Assert.Equal (1, Singleton<GameManager>.Instance.screenTwoCounter);
		Play.Shows ("checkListTick8", "direction forward");
	}

	[Fact]
	public void FinalScreenLaughsShowsTheAdAndLeadsBackOrShares ()
	{
		Play.ScreenTwo ();
		Play.Teeth ();
		Play.Braces ();
		// The final screen logs its analytics name and laughs, and by 3.5 seconds the loop audio
		// has stopped.
		string final = Play.Do ("send nextButton2 OnNextButton2Clicked");
		Assert.Contains ("Analytics: screen Final Screen", final);
		Assert.Contains ("Sound: laughSound", final);
		Play.Do ("wait 3.5");
		Assert.False (Singleton<SoundManager>.Instance.inGameLoopAudioSource.isPlaying);
		// On this first visit the interstitial comes at 10 seconds: none by 9.9, shown by 10.0.
		Assert.DoesNotContain ("showInterstitial", Play.Do ("wait 6.4"));
		Assert.Contains ("Kidoz: showInterstitial", Play.Do ("wait 0.1"));
		Assert.Contains ("Share: Hey, Checkout my", Play.Do ("send finalScreen OnShareButtonClicked"));
		Assert.Contains ("Kidoz: changePanelVisibility True", Play.Do ("send finalScreen OnMoreButtonClicked"));
		// The character button pops back to SelectionScene; nextButton2 is then forced active so
		// the final screen reopens without redoing the steps.
		Assert.EndsWith ("Panels: MainMenu > SelectionScene\n", Play.Do ("send finalScreen OnCharacterButtonClicked").Replace ("\r", ""));
		Play.Do ("send Character CharacterClicked", "send PlayTreatmentScene OnNextButtonClicked");
		Play.Panel ().nextButton2.SetActive (true);
		Play.Do ("send nextButton2 OnNextButton2Clicked");
		// On the second visit the interstitial comes at 5 seconds: none by 4.9, shown by 5.0.
		Assert.DoesNotContain ("showInterstitial", Play.Do ("wait 4.9"));
		Assert.Contains ("Kidoz: showInterstitial", Play.Do ("wait 0.1"));
		// Home pops every panel down to MainMenu.
		Assert.EndsWith ("Panels: MainMenu\n", Play.Do ("send finalScreen OnHomeButtonClicked").Replace ("\r", ""));
	}
}
