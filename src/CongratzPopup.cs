using UnityEngine;
/// <summary>
/// Popup that shows for unlocking an item 
/// through IAP
/// </summary>
public class CongratzPopup : BasePanel 
{
	public UITexture 	imageHolder;		// Stores image of the item
	public UILabel 		imageName;			// Stores name of the item

	/// <summary>
	/// Unity Default Function
	/// </summary>
	void Start()
	{
		// Reads the item InAppPurchases holds to unlock. That item and its texture must be set
		// before this popup opens.
		imageName.text = Singleton<InAppPurchases>.Instance.itemToUnlockText;
		imageHolder.mainTexture = Singleton<InAppPurchases>.Instance.itemToUnlockTexture;
		// The texture starts at its native size. A taller one is clamped, e.g. 400x580 becomes
		// 200x290 with its aspect ratio kept.
		imageHolder.MakePixelPerfect();
		if( Singleton<InAppPurchases>.Instance.itemToUnlockTexture.height > 290)
		{
			imageHolder.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
			imageHolder.height = 290;
		}
		// The popup closes on its own. It fades at 5 s and is popped 1 s later.
		Invoke ("HidePopup", 5.0f);
	}

	/// <summary>
	/// Hides the popup 
	/// and pops the latest panel.
	/// </summary>
	void HidePopup()
	{
		gameObject.GetComponent<TweenAlpha>().PlayForward();
		Invoke ("PopPanel", 1.0f);
	}

	/// <summary>
	/// Pops the current and latest panel.
	/// </summary>
	void PopPanel()
	{
		GameNavigationController.Instance.PopMenu();
	}
}
