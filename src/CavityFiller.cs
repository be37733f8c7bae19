using UnityEngine;

/// <summary>
/// Cavity filler. Held over a cavity, it fills it; the third filled cavity finishes the step and
/// hands over to the braces.
/// </summary>
public class CavityFiller : TreatmentTool
{
	int cavityCounter;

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
		TickStep (ref Singleton<GameManager>.Instance.screenTwoCounter);
	}
}
