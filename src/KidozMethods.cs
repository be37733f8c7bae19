using UnityEngine;
using KidozSDK;

/// <summary>
/// Takes GameManager's ad requests to the Kidoz SDK and hears of the rewarded video's reward.
/// </summary>
public class KidozMethods : MonoBehaviour
{
	void Awake ()
	{
		Kidoz.onRewardedEvent += OnRewarded;
	}

	void OnDestroy ()
	{
		Kidoz.onRewardedEvent -= OnRewarded;
	}

	/// <summary>
	/// Takes "BANNER", "PANEL", "INTERSTITIAL" or "REWARDED".
	/// </summary>
	public void ShowKidozAd (string type)
	{
		if (type == "BANNER") {
			Kidoz.showBanner ();
		} else if (type == "PANEL") {
			Kidoz.changePanelVisibility (true);
		} else if (type == "INTERSTITIAL") {
			Kidoz.showInterstitial ();
		} else if (type == "REWARDED") {
			Kidoz.showRewardedAd ();
		}
	}

	public void HideKidozAd (string type)
	{
		if (type == "BANNER") {
			Kidoz.hideBanner ();
		} else if (type == "PANEL") {
			Kidoz.changePanelVisibility (false);
		}
	}

	/// <summary>
	/// The rewarded video was watched to its end.
	/// </summary>
	void OnRewarded ()
	{
		Singleton<GameManager>.Instance.isRewarded = true;
	}
}
