using UnityEngine;

/// <summary>
/// Germ killer. Held over a germ, it kills it; when no germ is left the step finishes.
/// </summary>
public class Germs : MonoBehaviour
{
	public GameObject identication;
	public GameObject checkListPopup;
	public GameObject checkListTick;
	public GameObject nextButton;
	public GameObject objToNotify;
	public GameObject germs;
	int germsCounter;

	void Start ()
	{
		// Lets the checklist tick and the counter step run once per scene start.
		Singleton<GameManager>.Instance.isGermsChecked = true;
	}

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

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "germ") {
			// The two death sounds take turns.
			if (germsCounter % 2 == 0) {
				Singleton<SoundManager>.Instance.PlayGermsDeathSound ();
			} else {
				Singleton<SoundManager>.Instance.PlayGermsDeathSound2 ();
			}
			germsCounter++;
			other.gameObject.SetActive (false);

			foreach (Transform germ in germs.transform) {
				if (germ.gameObject.activeSelf) {
					return;
				}
			}

			germsCounter = 0;
			this.transform.parent.GetComponent<UIDragObject> ().enabled = false;
			this.transform.parent.GetComponent<UIDragObject> ().mPressed = false;
			this.transform.parent.GetComponent<BoxCollider> ().enabled = false;
			this.transform.parent.GetComponent<UITexture> ().color = Color.grey;
			this.transform.parent.GetComponent<TweenScale> ().enabled = false;
			this.transform.parent.transform.localScale = Vector3.one;
			identication.SetActive (false);
			Singleton<SoundManager>.Instance.PlaySparkleSound ();
			EmitShineParticles.Instance.EmitTheParticles ();
			// PlayTreatmentPanel hides the germs when it sees this flag.
			Singleton<GameManager>.Instance.isAllGermsFinished = true;
			objToNotify.SendMessage ("ToolsApplyDone", "Tool9", SendMessageOptions.DontRequireReceiver);

			if (Singleton<GameManager>.Instance.isGermsChecked) {
				Invoke ("OnFinish", 0.5f);
				Singleton<GameManager>.Instance.isGermsChecked = false;
			}
		}
	}

	void OnFinish ()
	{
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
		checkListPopup.GetComponent<TweenScale> ().PlayReverse ();
	}
}
