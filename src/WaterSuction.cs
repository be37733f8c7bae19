/*
 * Drives the suction tool that removes water after the squirter. Pressing it always shows the
 * progress bar. It switches to the active texture, shows the indicator and plays the suction sound
 * only when GameManager.waterInMouth is set. While its trigger stays on an object tagged "water2",
 * that object fades and the bar fills, and past half full the water1 texture fades too. At full,
 * the tool clears waterInMouth. The first time after Start, it also greys and locks itself,
 * reports "Tool2" and schedules the checklist step.
 */
using UnityEngine;

public class WaterSuction : MonoBehaviour
{
	public UITexture waterSucker;
	public GameObject identication;
	public GameObject checkListPopup;
	public GameObject checkListTick;
	public GameObject nextButton;
	public UITexture water1;
	public GameObject objToNotify;
	public GameObject progressBar;
	public GameObject progressBarFiller;

	public GameObject handPointer;
	public GameObject handPointer2;
	// Use this for initialization
	void Start ()
	{
		// One-shot guard; the completion block clears it so that block runs once.
		Singleton<GameManager>.Instance.isWaterSuckerChecked = true;
	}

	public void OnClick ()
	{
		handPointer.GetComponent<TweenAlpha> ().PlayReverse ();
		progressBar.SetActive (true);
		this.transform.parent.GetComponent<TweenScale> ().enabled = false;
		this.transform.parent.transform.localScale = Vector3.one;
		// Without water in the mouth, a press only shows the progress bar and stops the tween,
		// leaving the idle texture in place.
		if (Singleton<GameManager>.Instance.waterInMouth) {
			waterSucker.enabled = false;
			this.GetComponent<UITexture> ().enabled = true;
			identication.SetActive (true);
			Singleton<SoundManager>.Instance.PlaySuckerSound ();
		}
	}

	public void OnRelease ()
	{
		this.transform.parent.GetComponent<TweenScale> ().enabled = true;
		waterSucker.enabled = true;
		this.GetComponent<UITexture> ().enabled = false;
		identication.SetActive (false);
		Singleton<SoundManager>.Instance.StopInGameLoop ();
		handPointer.GetComponent<TweenAlpha> ().PlayForward ();
	}

	void OnTriggerStay (Collider other)
	{
		if (other.gameObject.tag == "water2") {
			if (progressBarFiller.GetComponent<UITexture> ().fillAmount < 1f) {
				// At 0.02 per stay, an object starting at alpha 1 is transparent after 50 stays,
				// while the bar needs about 100 stays to fill.
				other.gameObject.GetComponent<UITexture> ().alpha -= 0.02f;
				progressBarFiller.GetComponent<UITexture> ().fillAmount += 0.01f;
				Debug.Log ("water2");
			}

			if (progressBarFiller.GetComponent<UITexture> ().fillAmount > 0.5f) {
				
				// Fading stops once alpha is at or below 0.009. From alpha 1 that takes 37 stays
				// of 0.027, fewer than the roughly 50 the bar needs to go from half to full.
				if (water1.alpha > 0.009f) {
					water1.alpha -= 0.027f;
				}

				Debug.Log ("water1");
				if (progressBarFiller.GetComponent<UITexture> ().fillAmount > 0.9999f) {
					// The sparkle plays only while water is flagged; the flag is cleared right
					// after, so later stays at full do not repeat it.
					if (Singleton<GameManager>.Instance.waterInMouth) {
						Singleton<SoundManager>.Instance.PlaySparkleSound ();
						EmitShineParticles.Instance.EmitTheParticles ();
					}

					Singleton<GameManager>.Instance.waterInMouth = false;

					if (Singleton<GameManager>.Instance.isWaterSuckerChecked) {

						waterSucker.enabled = true;
						this.GetComponent<UITexture> ().enabled = false;
						this.transform.parent.GetComponent<UIDragObject> ().enabled = false;
						this.transform.parent.GetComponent<UIDragObject> ().mPressed = false;
						this.transform.parent.GetComponent<BoxCollider> ().enabled = false;
						this.transform.parent.GetComponent<UITexture> ().color = Color.grey;
						this.transform.parent.GetComponent<TweenScale> ().enabled = false;
						this.transform.parent.transform.localScale = Vector3.one;
						Singleton<SoundManager>.Instance.StopInGameLoop ();
						identication.SetActive (false);
						objToNotify.SendMessage ("ToolsApplyDone", "Tool2", SendMessageOptions.DontRequireReceiver);
						// OnFinish runs half a second later to reset the bar, advance
						// screenOneCounter and open the checklist.
						Invoke ("OnFinish", 0.5f);
						Singleton<GameManager>.Instance.isWaterSuckerChecked = false;
					}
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
		Singleton<GameManager>.Instance.screenOneCounter++;
		if (Singleton<GameManager>.Instance.screenOneCounter > 4) {
			nextButton.SetActive (true);
			Singleton<GameManager>.Instance.screenOneCounter = 0;
		}
		Invoke ("OnCheckListFinish", 1.8f);
	}

	void OnCheckListFinish ()
	{
		// After the checklist closes, the second hand pointer is shown.
		handPointer2.SetActive (true);
		checkListPopup.GetComponent<TweenScale> ().PlayReverse ();
	}
}
