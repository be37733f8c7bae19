using UnityEngine;

public class QuitPanel : BasePanel
{
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void OnNoButtonPressed()
	{
		GameNavigationController.Instance.PopMenu();
	}
	
	public void OnYesButtonPressed()
	{
		// Application.Quit is ignored in the Unity editor. No just pops this panel.
		Application.Quit();
	}
	
}
