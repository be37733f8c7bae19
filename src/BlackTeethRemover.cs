using UnityEngine;

/// <summary>
/// Forceps. Held over a black tooth, it pulls it, flags its quadrant in GameManager and opens the
/// teeth popup; TeethNew fills the quadrant and finishes the step after four teeth.
/// </summary>
public class BlackTeethRemover : TreatmentTool
{
	public GameObject leftDownBlackTeeth;
	public GameObject rightDownBlackTeeth;
	public GameObject leftUpBlackTeeth;
	public GameObject rightUpBlackTeeth;
	public TweenScale teethPopup;
	public GameObject blacklayerBG;

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "blackTeeth") {
			Singleton<SoundManager>.Instance.PlayToothExtractingSound ();
			// Only the pulled tooth's quadrant stays flagged, so TeethNew fills that one.
			Singleton<GameManager>.Instance.teethDownLeft = other.gameObject == leftDownBlackTeeth;
			Singleton<GameManager>.Instance.teethDownRight = other.gameObject == rightDownBlackTeeth;
			Singleton<GameManager>.Instance.teethUpLeft = other.gameObject == leftUpBlackTeeth;
			Singleton<GameManager>.Instance.teethUpRight = other.gameObject == rightUpBlackTeeth;
			// A pulled tooth can't be taken again.
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			blacklayerBG.SetActive (true);
			teethPopup.PlayForward ();
		}
	}
}
