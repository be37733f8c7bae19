/*
 * Drag-and-drop tool for placing braces: pressing it shows the identification object and fades out
 * the hand pointer, and releasing reverses that. Touching a collider tagged "braces" locks the
 * tool and reveals that target's texture. Placement then plays the four teeth tweens. On the first
 * placement after Start sets GameManager.isBracesChecked, it schedules OnFinish four seconds
 * later, which shows the checklist, advances the shared screenTwoCounter and hides the placed
 * braces 1.8 seconds afterwards.
 */
using UnityEngine;

public class Braces : MonoBehaviour {

	public GameObject identication;
	public GameObject checkListPopup;
	public GameObject checkListTick;
	public TweenPosition[] teethTween;
	public GameObject onScrenBraces;
	public GameObject nextButton;
	public GameObject handPointer;
	void Start () 
	{
		Singleton<GameManager>.Instance.isBracesChecked = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	

	public void OnClick()
	{
		transform.GetComponent<TweenScale>().enabled=false;
		transform.parent.transform.localScale=Vector3.one;
		identication.SetActive(true);
		handPointer.GetComponent<TweenAlpha>().PlayReverse();
	}

	public void OnRelease()
	{
		handPointer.GetComponent<TweenAlpha>().PlayForward();
		transform.GetComponent<TweenScale>().enabled=true;
		identication.SetActive(false);
	}
	/// <summary>
	/// Called every physics step while overlapping; CancelInvoke clears every invoke pending on
	/// this component before a fresh OnbracesStart is scheduled, and disabling the BoxCollider
	/// below stops further overlap callbacks.
	/// </summary>
	void OnTriggerStay(Collider other) {
		if(other.gameObject.tag=="braces")
		{
			CancelInvoke();
			handPointer.SetActive(false);
			Singleton<SoundManager>.Instance.StopInGameLoop();
			GetComponent<UIDragObject>().enabled=false;
			GetComponent<UIButton> ().isEnabled = false;
			other.gameObject.GetComponent<UITexture>().enabled=true;
			onScrenBraces=other.gameObject;
			transform.GetComponent<UIDragObject>().enabled=false;
			transform.GetComponent<UIDragObject>().mPressed=false;
			transform.GetComponent<BoxCollider>().enabled=false;
			transform.GetComponent<UITexture>().color=Color.grey;
			transform.GetComponent<TweenScale>().enabled=false;
			transform.localScale=Vector3.one;
			Invoke("OnbracesStart",0f);
		}
	}

	private void OnbracesStart()
	{
		teethTween[0].PlayForward();
		teethTween[1].PlayForward();
		teethTween[2].PlayForward();
		teethTween[3].PlayForward();
		identication.SetActive(false);
		// Clearing the flag makes OnFinish run only once until something sets it true again.
		if (Singleton<GameManager>.Instance.isBracesChecked) {
						Invoke ("OnFinish", 4f);
						Singleton<GameManager>.Instance.isBracesChecked = false;
				}
	}
	

	private void OnFinish()
	{
		EmitShineParticles.Instance.EmitTheParticles();
		Singleton<SoundManager>.Instance.PlaySparkleSound();
		checkListPopup.GetComponent<TweenScale>().PlayForward();
		checkListTick.GetComponent<TweenScale>().PlayForward();
		Singleton<GameManager>.Instance.screenTwoCounter++;
		print("NextBtn2 counter: " + Singleton<GameManager>.Instance.screenTwoCounter);
		// The counter is shared with Teeth, so the fifth finished task on screen two (counter 5 >
		// 4) shows the next button and restarts the count at 0.
		if(Singleton<GameManager>.Instance.screenTwoCounter>4)
		{
			nextButton.SetActive(true);
			Singleton<GameManager>.Instance.screenTwoCounter=0;
		}
		Invoke("OnCheckListFinish",1.8f);
	}
	
	private void OnCheckListFinish()
	{
		onScrenBraces.SetActive(false);
		checkListPopup.GetComponent<TweenScale>().PlayReverse();
	}
}
