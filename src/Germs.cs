using UnityEngine;

/// <summary>
/// Germ killer. Held over a germ, it kills it; when no germ is left the step finishes.
/// </summary>
public class Germs : TreatmentTool
{
	public GameObject germs;
	int germsCounter;

	void Start ()
	{
		// Lets the checklist tick and the counter step run once per scene start.
		Singleton<GameManager>.Instance.isGermsChecked = true;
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
		TickStep (ref Singleton<GameManager>.Instance.screenOneCounter);
	}
}
