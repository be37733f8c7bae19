/*
 * Drives the water squirter tool. While it is pressed, it swaps to its active texture, emits the
 * shower particles and plays the shower sound; release reverses all of this. While its trigger
 * stays on an object tagged "water1", that object grows more opaque and the progress bar fills,
 * and past two thirds the water2 texture fades in as well. When the bar is full, the tool sets
 * GameManager.waterInMouth, which the suction tool depends on. It then locks itself in a greyed
 * state, reports "Tool1" and schedules the checklist step once.
 */
using UnityEngine;

public class WaterSquiter : MonoBehaviour
{
	public UITexture waterSquiter;
	public GameObject identicaton;
	public GameObject checkListPopup;
	public GameObject checkListTick;
	public UITexture water2;
	public GameObject nextButton;
	public ParticleEmitter shower;
	public GameObject objToNotify;

	public GameObject progressBar;
	public GameObject progressBarFiller;

	public GameObject handPointer;
	public GameObject handPointer2;

	// Use this for initialization
	void Start ()
	{
		// One-shot guard reset each time this component starts; the completion branch clears it.
		Singleton<GameManager>.Instance.isWaterSquiterChecked = true;
	}

	public void ToolPressed ()
	{
		progressBar.SetActive (true);
		this.transform.parent.GetComponent<TweenScale> ().enabled = false;
		this.transform.parent.transform.localScale = Vector3.one;
		waterSquiter.enabled = false;
		this.GetComponent<UITexture> ().enabled = true;
		identicaton.SetActive (true);
		shower.emit = true;
		Singleton<SoundManager>.Instance.PlayShowerSound ();
		handPointer.GetComponent<TweenAlpha> ().PlayReverse ();
	}

	public void OnRelease ()
	{
		this.transform.parent.GetComponent<TweenScale> ().enabled = true;
		waterSquiter.enabled = true;
		identicaton.SetActive (false);
		shower.emit = false;
		Singleton<SoundManager>.Instance.StopInGameLoop ();
		this.GetComponent<UITexture> ().enabled = false;
		handPointer.GetComponent<TweenAlpha> ().PlayForward ();
	}

	void OnTriggerStay (Collider other)
	{
		if (other.gameObject.tag == "water1") {
			// Each stay adds 0.01, so from empty the bar needs about 100 stays; growth stops once
			// it reaches 1.
			if (progressBarFiller.GetComponent<UITexture> ().fillAmount < 1f) {
				other.gameObject.GetComponent<UITexture> ().alpha += 0.01f;
				progressBarFiller.GetComponent<UITexture> ().fillAmount += 0.01f;

			}

			// The bar passes 0.666 after about 67 stays. Each later stay adds 0.02 to water2,
			// about 0.66 in total by the time the bar is full.
			if (progressBarFiller.GetComponent<UITexture> ().fillAmount > 0.666f) {

				water2.alpha += 0.02f;

				// The threshold sits just under 1, so the float sum of 0.01 steps still counts as
				// full. The flag set in Start lets the tool finish once, however long it stays.
				if (progressBarFiller.GetComponent<UITexture> ().fillAmount > 0.9999f && Singleton<GameManager>.Instance.isWaterSquiterChecked) {

					// This flag is what enables the suction tool's active look and its completion
					// sparkle.
					Singleton<GameManager>.Instance.waterInMouth = true;
					Singleton<SoundManager>.Instance.PlaySparkleSound ();
					EmitShineParticles.Instance.EmitTheParticles ();
					waterSquiter.enabled = true;
					this.GetComponent<UITexture> ().enabled = false;
					this.transform.parent.GetComponent<UIDragObject> ().enabled = false;
					// mPressed is cleared as well as the drag component disabled, which ends a
					// drag in progress.
					this.transform.parent.GetComponent<UIDragObject> ().mPressed = false;
					this.transform.parent.GetComponent<BoxCollider> ().enabled = false;
					this.transform.parent.GetComponent<UITexture> ().color = Color.grey;
					this.transform.parent.GetComponent<TweenScale> ().enabled = false;
					this.transform.parent.transform.localScale = Vector3.one;
					identicaton.SetActive (false);
					shower.emit = false;
					Singleton<SoundManager>.Instance.StopInGameLoop ();
					objToNotify.SendMessage ("ToolsApplyDone", "Tool1", SendMessageOptions.DontRequireReceiver);

					if (Singleton<GameManager>.Instance.isWaterSquiterChecked) {
						Invoke ("OnFinish", 0.5f);
						Singleton<GameManager>.Instance.isWaterSquiterChecked = false;
					}
				}
			}
		}
	}

	void OnFinish ()
	{
		// The first hand pointer is hidden for good; the second appears only after the checklist
		// closes.
		handPointer.SetActive (false);
		progressBarFiller.GetComponent<UITexture> ().fillAmount = 0f;
		progressBar.SetActive (false);
		checkListPopup.GetComponent<TweenScale> ().PlayForward ();
		checkListTick.GetComponent<TweenScale> ().PlayForward ();
		// The squirter, suction and tissue tools all increment this one counter; the fifth finish
		// on the screen shows the next button.
		Singleton<GameManager>.Instance.screenOneCounter++;
		if (Singleton<GameManager>.Instance.screenOneCounter > 4) {
			nextButton.SetActive (true);
			Singleton<GameManager>.Instance.screenOneCounter = 0;
		}
		Invoke ("OnCheckListFinish", 1.8f);
	}

	void OnCheckListFinish ()
	{
		checkListPopup.GetComponent<TweenScale> ().PlayReverse ();
		handPointer2.SetActive (true);
	}

}
