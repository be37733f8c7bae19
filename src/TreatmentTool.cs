using UnityEngine;

/// <summary>
/// Base of the tools that are picked up from the tray: the pulse stops while one is held, and a
/// finished step ticks the checklist.
/// </summary>
public class TreatmentTool : MonoBehaviour
{
	public GameObject identication;
	public GameObject checkListPopup;
	public GameObject checkListTick;
	public GameObject nextButton;
	public GameObject objToNotify;

	public void OnClick ()
	{
		this.transform.parent.GetComponent<TweenScale> ().enabled = false;
		this.transform.parent.transform.localScale = Vector3.one;
		identication.SetActive (true);
	}

	public void OnRelease ()
	{
		this.transform.parent.GetComponent<TweenScale> ().enabled = true;
		identication.SetActive (false);
	}

	/// <summary>
	/// Ticks the checklist and counts the step on its screen; the fifth step shows Next and
	/// starts the count again.
	/// </summary>
	protected void TickStep (ref int screenCounter)
	{
		checkListPopup.GetComponent<TweenScale> ().PlayForward ();
		checkListTick.GetComponent<TweenScale> ().PlayForward ();
		screenCounter++;
		if (screenCounter > 4) {
			nextButton.SetActive (true);
			screenCounter = 0;
		}
		Invoke ("OnCheckListFinish", 1.8f);
	}

	void OnCheckListFinish ()
	{
		checkListPopup.GetComponent<TweenScale> ().PlayReverse ();
	}
}
