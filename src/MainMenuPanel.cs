using UnityEngine;
using KidozSDK;

/// <summary>
/// Main menu panel containing all button callbacks
/// for the UI buttons.
/// </summary>
public class MainMenuPanel : BasePanel
{
		public GameObject soundOn;
		public GameObject soundOff;
		/// <summary>
		/// Sound-button toggle state. Start sets it false when AudioListener.volume is already 0.
		/// </summary>
		bool isPressed = true;
		// Use this for initialization

		void Start ()
		{
				// Loads the Kidoz banner, interstitial, bottom panel and rewarded ads on entry.
				// The banner and panel are hidden again at the end of Start.
				Kidoz.loadBanner (false, Kidoz.BANNER_POSITION.TOP);
				Kidoz.loadInterstitialAd (false);
				Kidoz.addPanelToView (Kidoz.PANEL_TYPE.BOTTOM, Kidoz.HANDLE_POSITION.START);
				Kidoz.changePanelVisibility (false);
				Kidoz.loadRewardedAd (false);
				GoogleAnalytics.LogScreenView ("Main Menu");
				Singleton<GameManager>.Instance.isFinalScreen = false;
				// AudioListener.volume persists across panels, so the icons match a mute set
				// earlier.
				if (AudioListener.volume == 0) {

						soundOff.SetActive (true);
						soundOn.SetActive (false);
						isPressed = false;

				} else {

						soundOff.SetActive (false);
						soundOn.SetActive (true);
				}

				Singleton<GameManager>.Instance.HideKidozAd ("BANNER");
				Singleton<GameManager>.Instance.HideKidozAd ("PANEL");
		}

		void Update ()
		{
		}


		/// <summary>
		/// Raises the play button clicked event.
		/// </summary>

		public void OnPlayButtonClicked ()
		{
				Singleton<SoundManager>.Instance.PlayButtonClickSound ();
				GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.SelectionScene);
		}

		/// <summary>
		/// Raises the privacy policy button clicked event
		/// </summary>

		public void OnPrivacyPolicyButtonClicked ()
		{
				Singleton<SoundManager>.Instance.PlayButtonClickSound ();
				GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.PrivacyPolicy);
		}

		/// <summary>
		/// Raises the store button clicked event.
		/// </summary>

		public void OnStoreButtonClicked ()
		{
				Singleton<SoundManager>.Instance.PlayButtonClickSound ();
				GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.StorePanel);
		}

		/// <summary>
		/// Raises the sound button clickecd event.
		/// </summary>
		public void OnSoundButtonClickecd ()
		{


				if (isPressed) {

						// AudioListener.volume silences every source at once, including the loop
						// sources SoundManager's mute leaves playing. The click after it is not
						// heard.
						AudioListener.volume = 0;
						Singleton<SoundManager>.Instance.PlayButtonClickSound ();

						soundOff.SetActive (true);
						soundOn.SetActive (false);
						isPressed = false;

				} else {

						// Volume is restored before the click so the click is heard.
						AudioListener.volume = 1;
						Singleton<SoundManager>.Instance.PlayButtonClickSound ();

						soundOn.SetActive (true);
						soundOff.SetActive (false);
						isPressed = true;
				}
		}

		/// <summary>
		/// Raises the more games button clicked event.
		/// </summary>
		public void OnMoreGamesButtonClicked ()
		{
				Singleton<SoundManager>.Instance.PlayButtonClickSound ();
				Singleton<GameManager>.Instance.ShowMoreApps ();
		}

		/// <summary>
		/// Raises the feed back clicked event.
		/// </summary>
		public void OnFeedBackClicked ()
		{
				Singleton<SoundManager>.Instance.PlayButtonClickSound ();
				GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.RateUsPopup);
		}
}
