using UnityEngine;
/// <summary>
/// Popup class for privacy Policy.
/// </summary>
public class PrivacyPolicyPanel : BasePanel 
{
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	/// <summary>
	/// Raises the ok button clicked event.
	/// </summary>
	public void OnOkButtonClicked()
	{
		// Closing only pops this popup off the navigation stack.
		GameNavigationController.Instance.PopMenu();
	}
	
}
