/*
 * Handles the tooth-replacement step, where each Teeth component is a choice in the teeth popup.
 * Choosing an unlocked one fills whichever of the four gaps GameManager has flagged, hides its
 * black placeholder, closes the popup and increments the shared GameManager.teethCounter. Update
 * polls that counter every frame. Once four replacements are recorded, it greys and locks the
 * forceps, plays the sparkle effects, notifies objToNotify with ToolsApplyDone("Tool6"), resets
 * the counter and schedules OnFinish. OnFinish shows the checklist and advances screenTwoCounter,
 * the same count Braces uses.
 */
using UnityEngine;

public class Teeth : MonoBehaviour  {
	private BaseItem itemToUnlock;
	public GameObject leftDownTeeth;
	public GameObject rightDownTeeth;
	public GameObject leftUpTeeth;
	public GameObject rightupTeeth;
	public GameObject leftDownBlackTeeth;
	public GameObject rightDownBlackTeeth;
	public GameObject leftUpBlackTeeth;
	public GameObject rightUpBlackTeeth;
	public GameObject objToNotify;
	public TweenScale teethPopup;
	public GameObject blacklayerBG;
	private int teethCounter;
	public GameObject foreceps;
	public GameObject forecepsLeft;
	public GameObject forecepsRight;
	public GameObject checkListPopup;
	public GameObject checkListTick;
	public GameObject nextButton;
	public GameObject lock_image;

	void Update () {
		// Resetting teethCounter to 0 inside this block makes it fire once per four replacements.
		// Every Teeth instance polls the same counter, so whichever Update sees it first handles
		// it and the rest then read 0.
		if (Singleton<GameManager>.Instance.teethCounter > 3) {
			forecepsLeft.GetComponent<UITexture>().color=Color.grey;
			forecepsRight.GetComponent<UITexture>().color=Color.grey;
			foreceps.GetComponent<UIDragObject>().enabled=false;
			foreceps.GetComponent<UIDragObject>().mPressed=false;
			foreceps.GetComponent<BoxCollider>().enabled=false;
			foreceps.GetComponent<TweenScale>().enabled=false;
			foreceps.transform.localScale=Vector3.one;
			Singleton<SoundManager>.Instance.PlaySparkleSound();
			EmitShineParticles.Instance.EmitTheParticles();
			foreceps.GetComponent<UIDragObject>().enabled=false;
			foreceps.GetComponent<BoxCollider>().enabled=false;			
			
			forecepsLeft.GetComponent<UIButton> ().isEnabled = true;
			forecepsRight.GetComponent<UIButton> ().isEnabled = true;

			Invoke("OnFinish",0.5f);
			Singleton<GameManager>.Instance.teethCounter=0;
			objToNotify.SendMessage("ToolsApplyDone", "Tool6", SendMessageOptions.DontRequireReceiver);

		}	
	}

	/// <summary>
	/// Checks the four gap flags in a fixed order (down-left, down-right, up-left, up-right) and
	/// fills only the first that is set; if none is set, nothing changes. A locked item opens the
	/// watch-video popup instead. The texture is loaded from Resources/Teeth/ using this
	/// component's own object name, not the clicked object's.
	/// </summary>
	private void TeethItemClicked(GameObject teeth)
	{
		itemToUnlock = Singleton<GameManager>.Instance.teethList[teeth.name];

		if (!Singleton<GameManager>.Instance.teethList[teeth.name].isLocked) {
						if (Singleton<GameManager>.Instance.teethDownLeft) {
							Singleton<SoundManager>.Instance.PlayToothReplacingSound();
							leftDownTeeth.SetActive (true);
							leftDownTeeth.GetComponent<UITexture> ().mainTexture = Resources.Load ("Teeth/" + this.gameObject.name)as Texture;
							blacklayerBG.SetActive (false);
							teethPopup.PlayReverse ();
							leftDownBlackTeeth.SetActive (false);
							Singleton<GameManager>.Instance.teethCounter += 1;
						} else if (Singleton<GameManager>.Instance.teethDownRight) {
							Singleton<SoundManager>.Instance.PlayToothReplacingSound();
							rightDownTeeth.SetActive (true);
							rightDownTeeth.GetComponent<UITexture> ().mainTexture = Resources.Load ("Teeth/" + this.gameObject.name)as Texture;
							blacklayerBG.SetActive (false);
							teethPopup.PlayReverse ();
							rightDownBlackTeeth.SetActive (false);
							Singleton<GameManager>.Instance.teethCounter += 1;
						} else if (Singleton<GameManager>.Instance.teethUpLeft) {
							Singleton<SoundManager>.Instance.PlayToothReplacingSound();
							leftUpTeeth.SetActive (true);
							leftUpTeeth.GetComponent<UITexture> ().mainTexture = Resources.Load ("Teeth/" + this.gameObject.name)as Texture;
							blacklayerBG.SetActive (false);
							teethPopup.PlayReverse ();
							leftUpBlackTeeth.SetActive (false);
							Singleton<GameManager>.Instance.teethCounter += 1;
						} else if (Singleton<GameManager>.Instance.teethUpRight) {
							Singleton<SoundManager>.Instance.PlayToothReplacingSound();
							rightupTeeth.SetActive (true);
							rightupTeeth.GetComponent<UITexture> ().mainTexture = Resources.Load ("Teeth/" + this.gameObject.name)as Texture;
							blacklayerBG.SetActive (false);
							teethPopup.PlayReverse ();
							rightUpBlackTeeth.SetActive (false);
							Singleton<GameManager>.Instance.teethCounter += 1;
						}
		} else {
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
		}
	
	}

	private void OnFinish()
	{
		checkListPopup.GetComponent<TweenScale>().PlayForward();
		checkListTick.GetComponent<TweenScale>().PlayForward();
		
		Singleton<GameManager>.Instance.screenTwoCounter++;

		// The fifth completion on screen two (5 > 4) reveals the next button and resets the count.
		if(Singleton<GameManager>.Instance.screenTwoCounter>4)
		{
			nextButton.SetActive(true);
			Singleton<GameManager>.Instance.screenTwoCounter=0;
		}
		Invoke("OnCheckListFinish",1.8f);
	}

	/// <summary>
	/// Runs 1.8 seconds after OnFinish and only closes the checklist popup.
	/// </summary>
	private void OnCheckListFinish()
	{
		checkListPopup.GetComponent<TweenScale>().PlayReverse();
		
	}
}
