using UnityEngine;

/// <summary>
/// Holds the item that a locked button offers, and unlocks it once the rewarded video is watched.
/// </summary>
public class InAppPurchases : Singleton<InAppPurchases>
{
	public BaseItem itemToUnlock;
	public Texture itemToUnlockTexture;
	public string itemToUnlockText;

	/// <summary>
	/// Unlocks the item, shows CongratzPopup in place of WatchVideoPopup and takes the lock off
	/// the teeth popup's button.
	/// </summary>
	public void UnlockItem ()
	{
		itemToUnlock.isLocked = false;
		GameNavigationController.Instance.PopMenu ();
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.CongratzPopup);
		FindObjectOfType<TeethNew> ().SendMessage ("UpdateUIChnages");
	}
}
