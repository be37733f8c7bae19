using UnityEngine;

/// <summary>
/// Cavity filler. Held over a cavity, it fills it; the third filled cavity finishes the step and
/// hands over to the braces.
/// </summary>
public class CavityFiller : MonoBehaviour
{
	public GameObject identication;
	public GameObject checkListPopup;
	public GameObject checkListTick;
	public GameObject nextButton;
	public GameObject objToNotify;
	int cavityCounter;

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
		if (other.gameObject.tag == "cavity") {
			Singleton<SoundManager>.Instance.PlayDentistGrillSound ();
			// The filling shows, and a filled cavity loses its collider so it counts once.
			other.gameObject.GetComponent<UITexture> ().enabled = true;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			cavityCounter++;

			if (cavityCounter > 2) {
				cavityCounter = 0;
				identication.SetActive (false);
				Singleton<SoundManager>.Instance.PlaySparkleSound ();
				EmitShineParticles.Instance.EmitTheParticles ();
				// Tool8 retires this tool's tray button and hands over to the braces.
				objToNotify.SendMessage ("ToolsApplyDone", "Tool8", SendMessageOptions.DontRequireReceiver);
				Invoke ("OnFinish", 0.5f);
			}
		}
	}

	void OnFinish ()
	{
		checkListPopup.GetComponent<TweenScale> ().PlayForward ();
		checkListTick.GetComponent<TweenScale> ().PlayForward ();
		Singleton<GameManager>.Instance.screenTwoCounter++;
		print ("NextBtn2 counter: " + Singleton<GameManager>.Instance.screenTwoCounter);
		if (Singleton<GameManager>.Instance.screenTwoCounter > 4) {
			nextButton.SetActive (true);
			Singleton<GameManager>.Instance.screenTwoCounter = 0;
		}
		Invoke ("OnCheckListFinish", 1.8f);
	}

	void OnCheckListFinish ()
	{
		checkListPopup.GetComponent<TweenScale> ().PlayReverse ();
	}
}
