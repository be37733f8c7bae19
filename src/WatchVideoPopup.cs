using UnityEngine;

/// <summary>
/// Offers a rewarded video for the item that InAppPurchases holds.
/// </summary>
public class WatchVideoPopup : BasePanel
{
	/// <summary>
	/// KidozMethods sets isRewarded when the video is watched; the item is unlocked then.
	/// </summary>
	void Update ()
	{
		if (Singleton<GameManager>.Instance.isRewarded) {
			Singleton<GameManager>.Instance.isRewarded = false;
			Singleton<InAppPurchases>.Instance.UnlockItem ();
		}
	}

	public void OnWatchButtonClicked ()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		Singleton<GameManager>.Instance.ShowKidozAd ("REWARDED");
	}

	public void OnCloseButtonClicked ()
	{
		GameNavigationController.Instance.PopMenu ();
	}
}
