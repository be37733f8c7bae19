/*
 * Plays the daily bonus sound when the popup starts and pops it when closed.
 */
using UnityEngine;

public class DailyBonusPopup : BasePanel
{
	
	// Use this for initialization
	void Start ()
	{
		Singleton<SoundManager>.Instance.PlayDailyBonusSound ();
	
	}
	
	public void OnCloseButtonClicked()
	{
		GameNavigationController.Instance.PopMenu ();
	}
	
}
