/*
 * Drives the tissue tool that wipes saliva. Pressing it shows a progress bar and stops the
 * parent's scale tween, and while its trigger stays on objects tagged "saliva", each one fades and
 * the bar fills. When the third saliva object has disappeared, the tool hides, its parent button
 * is greyed and disabled, and "Tool3" is sent to objToNotify. Once per Start, as guarded by
 * GameManager.isTissueChecked, OnFinish then advances the shared screen-one counter and plays the
 * checklist.
 */
using UnityEngine;

public class Tissue : MonoBehaviour
{
	bool waterCheck;
	public GameObject identication;
	int salivaCounter = 0;
	public GameObject checkListPopup;
	public GameObject checkListTick;
	public GameObject nextButton;
	public GameObject tissueButton;
	public GameObject objToNotify;
	/// <summary>
	/// True until the first press, which activates this object once.
	/// </summary>
	bool tissueCheck = true;

	public GameObject progressBar;
	public GameObject progressBarFiller;

	public GameObject handPointer;
	public GameObject handPointer2;
	// Use this for initialization
	void Start ()
	{
		Singleton<GameManager>.Instance.isTissueChecked = true;
	}

	public void OnClick ()
	{
		handPointer.GetComponent<TweenAlpha> ().PlayReverse ();
		progressBar.SetActive (true);
		this.transform.parent.GetComponent<TweenScale> ().enabled = false;
		this.transform.parent.transform.localScale = Vector3.one;
		if (tissueCheck) {
			this.gameObject.SetActive (true);
			tissueCheck = false;
		}

		identication.SetActive (true);

	}

	public void OnRelease ()
	{
		handPointer.GetComponent<TweenAlpha> ().PlayForward ();
		this.transform.parent.GetComponent<TweenScale> ().enabled = true;

		identication.SetActive (false);

	}

	void OnTriggerStay (Collider other)
	{

		if (other.gameObject.tag == "saliva") {
			// Example: a saliva object starting at alpha 1 needs 103 stays to fall below 0.075,
			// adding about 0.33 to the bar, so three such objects fill it to nearly 1.
			other.gameObject.GetComponent<UITexture> ().alpha -= 0.009f;
			progressBarFiller.GetComponent<UITexture> ().fillAmount += 0.0032f;

			if (other.gameObject.GetComponent<UITexture> ().alpha < 0.075f) {
				other.gameObject.SetActive (false);
				salivaCounter++;
			}

			// A count above 2 means the third saliva object has gone.
			if (salivaCounter > 2) {
				salivaCounter = 0;
				// Deactivating this object stops further trigger callbacks from it.
				this.gameObject.SetActive (false);
				this.transform.parent.GetComponent<BoxCollider> ().enabled = false;
				this.transform.parent.GetComponent<UITexture> ().color = Color.grey;
				this.transform.parent.GetComponent<TweenScale> ().enabled = false;
				this.transform.parent.transform.localScale = Vector3.one;
				identication.SetActive (false);
				Singleton<SoundManager>.Instance.StopInGameLoop ();
				EmitShineParticles.Instance.EmitTheParticles ();
				Singleton<SoundManager>.Instance.PlaySparkleSound ();
				objToNotify.SendMessage ("ToolsApplyDone", "Tool3", SendMessageOptions.DontRequireReceiver);


				// The flag set in Start lets OnFinish be scheduled only once even if this branch
				// runs again.
				if (Singleton<GameManager>.Instance.isTissueChecked) {
					Invoke ("OnFinish", 0.5f);
					Singleton<GameManager>.Instance.isTissueChecked = false;
				}
			}
		}
	}

	void OnFinish ()
	{

		handPointer.SetActive (false);

		progressBarFiller.GetComponent<UITexture> ().fillAmount = 0f;
		progressBar.SetActive (false);
		checkListPopup.GetComponent<TweenScale> ().PlayForward ();
		checkListTick.GetComponent<TweenScale> ().PlayForward ();
		identication.SetActive (false);
		Singleton<GameManager>.Instance.screenOneCounter++;
		if (Singleton<GameManager>.Instance.screenOneCounter > 4) {
			nextButton.SetActive (true);
			Singleton<GameManager>.Instance.screenOneCounter = 0;
		}
		Invoke ("OnCheckListFinish", 1.8f);

	}

	void OnCheckListFinish ()
	{
		// Once the checklist closes, the second hand pointer appears and the tissue button is
		// disabled, so the tool cannot start again.
		handPointer2.SetActive (true);
		checkListPopup.GetComponent<TweenScale> ().PlayReverse ();
		tissueButton.GetComponent<UIButton> ().isEnabled = false;

	}

}
