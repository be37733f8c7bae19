using UnityEngine;

public class PlayTreatmentPanel : BasePanel
{

		/// <summary>
		/// Characters and background are indexed by characterSelectionIndex, so each needs one
		/// entry per selectable character.
		/// </summary>
		public GameObject[] 		Characters;						// Gameobject for characters
		public GameObject 			germs;							// Gameobject for germs
		public GameObject[] 		background;						// Gameobject for backgorund
		public GameObject[] 		ledLight;						// Gameobject for led lights
		public GameObject[]			eyeLids;						// Gameobject for eye lid
		public GameObject[] 		tools;							// Gameobject for tools
		public TweenPosition[] 		charactersEyeBrows;				// Gameobject for character eyebros
		public GameObject 			handPointer;					// Gameobject for hand pointer
		public GameObject 			nextButton;						// Gameobject for next button
		public GameObject 			nextButton2;					// Gameobject for next button2
		public GameObject 			trayObject;						// Gameobject for tray
		public GameObject 			tray1;							// Gameobject for tray1
		public GameObject 			tray2;							// Gameobject for tray2
		public GameObject 			settingsButton;					// Gameobject for settings button
		public GameObject 			finalScreen;					// Gameobject for final screen
		public GameObject 			lightGesture;					// Gameobject for lightGesture
		public GameObject[] 		eyeWater;						// Gameobject for eyeWater

		/// <summary>
		/// The blink interval is picked once per load: int Random.Range(3, 6) gives 3, 4 or 5
		/// seconds.
		/// </summary>
		void Start ()
		{
				GoogleAnalytics.LogScreenView ("Threatment Panel One Screen");
				Singleton<GameManager>.Instance.isFinalScreen = false;
				// 1. Setting The Character
				Characters [Singleton<GameManager>.Instance.characterSelectionIndex].SetActive (true);
				// 2. Setting the background
				background [Singleton<GameManager>.Instance.characterSelectionIndex].SetActive (true);
				// 3. Setting Eye Movements
				InvokeRepeating ("OnEyeClose", 1.5f, Random.Range (3, 6));

				germs.SetActive (true);

				// Alternates the crying sounds every 3 s from load. It stops when screenTwoCounter
				// passes 4 or on the final screen.
				InvokeRepeating ("ChangeSoundRandomly", 0, 3);

				// Both counters reset each time this panel loads.
				Singleton<GameManager>.Instance.screenOneCounter = 0;
				Singleton<GameManager>.Instance.screenTwoCounter = 0;
				Singleton<GameManager>.Instance.HideKidozAd ("PANEL");
		}

		void Update ()
		{
				// The flag is cleared after use, so the germs are hidden once per signal.
				if (Singleton<GameManager>.Instance.isAllGermsFinished) {
						germs.gameObject.SetActive (false);
						Singleton<GameManager>.Instance.isAllGermsFinished = false;
				}
		}

		/// <summary>
		/// Invoked when applying tool is done.
		/// </summary>
		/// <param name="tool">The tool identification</param>
		public void ToolsApplyDone (string tool)
		{
				// Finishing a tool enables the collider and pulse of the next one. Tool1 to Tool4
				// enable tools[1] to tools[4], Tool5 to Tool7 enable tools[6] to tools[8], and
				// Tool8 hands over to tools[9].
				if (tool == "Tool1") {
						tools [1].GetComponent<BoxCollider> ().enabled = true;
						tools [1].GetComponent<TweenScale> ().enabled = true;
				}

				if (tool == "Tool2") {
						tools [2].GetComponent<BoxCollider> ().enabled = true;
						tools [2].GetComponent<TweenScale> ().enabled = true;
				}

				if (tool == "Tool3") {
						tools [3].GetComponent<BoxCollider> ().enabled = true;
						tools [3].GetComponent<TweenScale> ().enabled = true;
				}

				if (tool == "Tool4") {
						tools [4].GetComponent<BoxCollider> ().enabled = true;
						tools [4].GetComponent<TweenScale> ().enabled = true;
				}
				if (tool == "Tool5") {
						tools [6].GetComponent<BoxCollider> ().enabled = true;
						tools [6].GetComponent<TweenScale> ().enabled = true;
				}
				if (tool == "Tool6") {
						tools [7].GetComponent<BoxCollider> ().enabled = true;
						tools [7].GetComponent<TweenScale> ().enabled = true;
				}
				if (tool == "Tool7") {
						tools [8].GetComponent<BoxCollider> ().enabled = true;
						tools [8].GetComponent<TweenScale> ().enabled = true;
				}

				if (tool == "Tool8") {
						// Tool8 also retires itself: its drag and collider are disabled, it turns
						// grey, and the hand pointer shows the next tool.
						tools [8].GetComponent<UIDragObject> ().enabled = false;
						tools [8].GetComponent<UIDragObject> ().mPressed = false;
						tools [8].GetComponent<BoxCollider> ().enabled = false;
						tools [8].GetComponent<UITexture> ().color = Color.grey;
						tools [8].GetComponent<TweenScale> ().enabled = false;
						// Disabling the pulse does not reset the scale, so it is set back to one.
						tools [8].transform.localScale = Vector3.one;
						tools [9].GetComponent<BoxCollider> ().enabled = true;
						tools [9].GetComponent<TweenScale> ().enabled = true;
						handPointer.SetActive (true);
				}

				if (tool == "Tool9") {
				}
		}

	    /// <summary>
		/// Raises the light on button clicked event.
		/// </summary>
		public void OnLightOnButtonClicked ()
		{
				Singleton<SoundManager>.Instance.PlayLightClickSound ();
				// Light on hides both LED objects and light off shows them. Only the off handler
				// hides the light gesture hint.
				ledLight [0].SetActive (false);
				ledLight [1].SetActive (false);

		}

		/// <summary>
		/// Raises the light off button clicked event.
		/// </summary>
		public void OnLightOffButtonClicked ()
		{
				Singleton<SoundManager>.Instance.PlayLightClickSound ();
				ledLight [0].SetActive (true);
				ledLight [1].SetActive (true);
				lightGesture.SetActive (false);
		}

		/// <summary>
		/// Handles the three characters eye moving for closing of the eye
		/// </summary>
		void OnEyeClose ()
		{
				// Character i uses eyeLids[i] and eyebrow tweens 2i and 2i+1. Any other index
				// changes nothing here.
				if (Singleton<GameManager>.Instance.characterSelectionIndex == 0) {
						eyeLids [0].SetActive (true);
						eyeLids [1].SetActive (false);
						eyeLids [2].SetActive (false);
						charactersEyeBrows [0].PlayForward ();
						charactersEyeBrows [1].PlayForward ();
				} else if (Singleton<GameManager>.Instance.characterSelectionIndex == 1) {
						eyeLids [0].SetActive (false);
						eyeLids [1].SetActive (true);
						eyeLids [2].SetActive (false);
						charactersEyeBrows [2].PlayForward ();
						charactersEyeBrows [3].PlayForward ();
				} else if (Singleton<GameManager>.Instance.characterSelectionIndex == 2) {
						eyeLids [0].SetActive (false);
						eyeLids [1].SetActive (false);
						eyeLids [2].SetActive (true);
						charactersEyeBrows [4].PlayForward ();
						charactersEyeBrows [5].PlayForward ();
				}

				// The eyes reopen 0.5 s later, well inside the 3 to 5 s blink interval.
				Invoke ("OnEyeOpen", 0.5f);
		}

		/// <summary>
		/// Handles the three characters eye moving for opening of the eye
		/// </summary>
		void OnEyeOpen ()
		{

				if (Singleton<GameManager>.Instance.characterSelectionIndex == 0) {
						eyeLids [0].SetActive (false);
						eyeLids [1].SetActive (false);
						eyeLids [2].SetActive (false);
						charactersEyeBrows [0].PlayReverse ();
						charactersEyeBrows [1].PlayReverse ();
				} else if (Singleton<GameManager>.Instance.characterSelectionIndex == 1) {
						eyeLids [0].SetActive (false);
						eyeLids [1].SetActive (false);
						eyeLids [2].SetActive (false);
						charactersEyeBrows [2].PlayReverse ();
						charactersEyeBrows [3].PlayReverse ();
				} else if (Singleton<GameManager>.Instance.characterSelectionIndex == 2) {
						eyeLids [0].SetActive (false);
						eyeLids [1].SetActive (false);
						eyeLids [2].SetActive (false);
						charactersEyeBrows [4].PlayReverse ();
						charactersEyeBrows [5].PlayReverse ();
				}
		}

		/// <summary>
		/// Raises the next button clicked event.
		/// </summary>
		public void OnNextButtonClicked ()
		{
				GoogleAnalytics.LogScreenView ("Threatment Panel Two Screen");
				Singleton<SoundManager>.Instance.PlayButtonClickSound ();
				GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.PlayTreatmentSceneTwo);
		}

		/// <summary>
		/// Shows the game over ad.
		/// </summary>
		void ShowAd ()
		{
				AdvertisementManager.Instance.ShowAd (eAdsLoop.GAMEOVER);
		}

		/// <summary>
		/// Raises the next button2 clicked event.
		/// </summary>
		public void OnNextButton2Clicked ()
		{
				GoogleAnalytics.LogScreenView ("Final Screen");
				Singleton<GameManager>.Instance.HideKidozAd ("BANNER");
				Singleton<GameManager>.Instance.HideKidozAd ("PANEL");
				// The first final screen of a session waits 10 s before the ad, later ones 5 s.
				// firstSessionPlayed must be set after this check.
				if(AdvertisementManager.Instance.firstSessionPlayed)
				{
					Invoke ("ShowAd", 5.0f);
				}
				else
				{
					Invoke ("ShowAd", 10.0f);
				}
				Singleton<GameManager>.Instance.isFinalScreen = true;
				AdvertisementManager.Instance.firstSessionPlayed = true;
				// ResetToBeginning lets the fade replay each time this screen is reached.
				transform.GetComponent<TweenAlpha> ().ResetToBeginning ();
				transform.GetComponent<TweenAlpha> ().PlayForward ();
				Singleton<SoundManager>.Instance.PlayButtonClickSound ();
				// Crying is cancelled and both loops stopped before the laugh starts, so no crying
				// plays over it.
				CancelInvoke ("ChangeSoundRandomly");
				Singleton<SoundManager>.Instance.StopInGameLoop ();
				Singleton<SoundManager>.Instance.PlayLaughSound ();
				// The laugh is stopped after 3.5 s. StopInGameLoop also cuts anything else on the
				// loop sources.
				Invoke ("DisableLaughSound", 3.5f);
				lightGesture.SetActive (false);
				nextButton2.SetActive (false);
				settingsButton.SetActive (false);
				finalScreen.SetActive (true);
				tray2.SetActive (false);
				eyeWater [1].SetActive (false);
				eyeWater [2].SetActive (false);
				eyeWater [0].SetActive (false);
		}
	
	void DisableLaughSound(){
		Singleton<SoundManager>.Instance.StopInGameLoop ();
	}

		/// <summary>
		/// Raises the character button clicked event.
		/// </summary>
		public void OnCharacterButtonClicked ()
		{
				Singleton<SoundManager>.Instance.PlayButtonClickSound ();
				// Pops back to the existing selection panel instead of pushing a new one.
				GameNavigationController.Instance.PopMenuToState (GameNavigationController.GameState.SelectionScene);
		}

		/// <summary>
		/// Raises the home button clicked event.
		/// </summary>
		public void OnHomeButtonClicked ()
		{
				Singleton<SoundManager>.Instance.PlayButtonClickSound ();
				GameNavigationController.Instance.PopMenuToState (GameNavigationController.GameState.MainMenu);
		}

		/// <summary>
		/// Raises the share button clicked event.
		/// </summary>
		public void OnShareButtonClicked ()
		{
				Singleton<SoundManager>.Instance.PlayButtonClickSound ();
				NativeShare.Instance.ShareScreenshotWithText ("Hey, Checkout my Crazy Dentist Mania, its simply awesome.");
		}

		/// <summary>
		/// Raises the more button clicked event.
		/// </summary>
		public void OnMoreButtonClicked ()
		{
				Singleton<SoundManager>.Instance.PlayButtonClickSound ();
				Singleton<GameManager>.Instance.ShowMoreApps ();
		}

		/// <summary>
		/// Handles the playing of sound during screen one
		/// of playing treatment.
		/// </summary>
		public void ChangeSoundRandomly ()
		{
				// CancelInvoke() with no name cancels every Invoke on this component, blinking
				// included. This call still plays one more sound.
				if (Singleton<GameManager>.Instance.screenTwoCounter > 4) {
						CancelInvoke ();
				}
				// int Random.Range(0, 100) gives 0 to 99, so % 2 splits the two sounds 50/50.
				int randomSound = Random.Range (0, 100) % 2;
				if (randomSound == 0) {
						Singleton<SoundManager>.Instance.PlayPandaCryingSound ();
				} else {
						Singleton<SoundManager>.Instance.PlayPandaCryingSound2 ();
				}
		}


}
