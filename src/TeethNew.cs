/*
 * Runs the tooth replacement screen. When an unlocked item in the grid is clicked, its tooth
 * texture goes onto whichever mouth quadrant GameManager currently flags, that quadrant's dark
 * tooth is hidden and the picker popup closes. A locked item is instead handed to InAppPurchases
 * and the watch-video popup opens. Each placed tooth raises GameManager.teethCounter. Update
 * watches that counter, and on the fourth tooth it greys and freezes the forceps, plays the
 * sparkle, reports "Tool6" to objToNotify and schedules the checklist step that advances
 * screenTwoCounter.
 */
using UnityEngine;

public class TeethNew : MonoBehaviour
{
	/// <summary>
	/// Last clicked item, passed to InAppPurchases when it is locked.
	/// </summary>
	BaseItem itemToUnlock;
	public GameObject[] teeth;
	public GameObject leftDownTeeth;
	public GameObject rightDownTeeth;
	public GameObject leftUpTeeth;
	public GameObject rightupTeeth;

	public GameObject leftDownBlackTeeth;
	public GameObject rightDownBlackTeeth;
	public GameObject leftUpBlackTeeth;
	public GameObject rightUpBlackTeeth;

	public TweenScale teethPopup;
	public GameObject blacklayerBG;
	int teethCounter = 0;

	public GameObject foreceps;
	public GameObject forecepsLeft;
	public GameObject forecepsRight;

	public GameObject checkListPopup;
	public GameObject checkListTick;
	public GameObject nextButton;

	public GameObject objToNotify;


	// Use this for initialization
	void Start ()
	{
		InitializeTeethArray ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The counter is reset inside this branch, so the branch runs once per four teeth rather
		// than on every frame.
		if (Singleton<GameManager>.Instance.teethCounter > 3) {

			
			forecepsLeft.GetComponent<UITexture> ().color = Color.grey;
			forecepsRight.GetComponent<UITexture> ().color = Color.grey;
			foreceps.GetComponent<UIDragObject> ().enabled = false;
			foreceps.GetComponent<UIDragObject> ().mPressed = false;
			foreceps.GetComponent<BoxCollider> ().enabled = false;
			foreceps.GetComponent<TweenScale> ().enabled = false;
			foreceps.transform.localScale = Vector3.one;

			Singleton<SoundManager>.Instance.PlaySparkleSound ();
			EmitShineParticles.Instance.EmitTheParticles ();

			foreceps.GetComponent<UIDragObject> ().enabled = false;
			foreceps.GetComponent<BoxCollider> ().enabled = false;

			// The forceps halves become enabled buttons while the drag object itself stays
			// disabled.
			forecepsLeft.GetComponent<UIButton> ().isEnabled = true;
			forecepsRight.GetComponent<UIButton> ().isEnabled = true;

			Invoke ("OnFinish", 0.5f);
			Singleton<GameManager>.Instance.teethCounter = 0;
			objToNotify.SendMessage ("ToolsApplyDone", "Tool6", SendMessageOptions.DontRequireReceiver);
		}
	}

	void InitializeTeethArray ()
	{
		// i pairs the i-th key in the dictionary's enumeration order with teeth[i], so the teeth
		// array must be at least as long as teethList and follow the same order.
		int i = 0;
		foreach (string t in Singleton<GameManager>.Instance.teethList.Keys) {

			if (Singleton<GameManager>.Instance.teethList [t].isLocked != true) {
				// Unlocked items get their first child hidden; locked items keep it showing.
				teeth [i].transform.GetChild (0).gameObject.SetActive (false);
			}
			i++;
		}

	}

	public void TeethItemClicked (GameObject teeth)
	{

		// The clicked object's name is the dictionary key, so a name missing from teethList throws
		// KeyNotFoundException here.
		itemToUnlock = Singleton<GameManager>.Instance.teethList [teeth.name];

		if (Singleton<GameManager>.Instance.teethList [teeth.name].isLocked != true) {


			// Only the first true quadrant flag is served, in the order down-left, down-right,
			// up-left, up-right; if none is set, the click does nothing.
			if (Singleton<GameManager>.Instance.teethDownLeft) {
				
				Singleton<SoundManager>.Instance.PlayToothReplacingSound ();
				leftDownTeeth.SetActive (true);
				// The texture is loaded from Resources under "Teeth/" plus the item's name, so
				// each grid object's name must match a texture there.
				leftDownTeeth.GetComponent<UITexture> ().mainTexture = Resources.Load<Texture> ("Teeth/" + teeth.name);
				blacklayerBG.SetActive (false);
				teethPopup.PlayReverse ();
				leftDownBlackTeeth.SetActive (false);
				Singleton<GameManager>.Instance.teethCounter += 1; 

			} else if (Singleton<GameManager>.Instance.teethDownRight) {
				

				Singleton<SoundManager>.Instance.PlayToothReplacingSound ();
				rightDownTeeth.SetActive (true);
				rightDownTeeth.GetComponent<UITexture> ().mainTexture = Resources.Load<Texture> ("Teeth/" + teeth.name);

				blacklayerBG.SetActive (false);
				teethPopup.PlayReverse ();
				rightDownBlackTeeth.SetActive (false);
				Singleton<GameManager>.Instance.teethCounter += 1; 

			} else if (Singleton<GameManager>.Instance.teethUpLeft) {
				

				Singleton<SoundManager>.Instance.PlayToothReplacingSound ();
				leftUpTeeth.SetActive (true);
				leftUpTeeth.GetComponent<UITexture> ().mainTexture = Resources.Load<Texture> ("Teeth/" + teeth.name);
				blacklayerBG.SetActive (false);
				teethPopup.PlayReverse ();
				leftUpBlackTeeth.SetActive (false);
				Singleton<GameManager>.Instance.teethCounter += 1; 


			} else if (Singleton<GameManager>.Instance.teethUpRight) {
				

				Singleton<SoundManager>.Instance.PlayToothReplacingSound ();
				rightupTeeth.SetActive (true);
				rightupTeeth.GetComponent<UITexture> ().mainTexture = Resources.Load<Texture> ("Teeth/" + teeth.name);
				blacklayerBG.SetActive (false);
				teethPopup.PlayReverse ();
				rightUpBlackTeeth.SetActive (false);
				Singleton<GameManager>.Instance.teethCounter += 1; 	
			}

		} else {
			// A locked item is not placed; the purchase singleton gets the item, its texture and a
			// label before the popup panel is pushed.
			Singleton<InAppPurchases>.Instance.itemToUnlock = itemToUnlock;
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = Resources.Load<Texture> ("Teeth/" + teeth.name);
			Singleton<InAppPurchases>.Instance.itemToUnlockText = "Teeth";
			GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WatchVideoPopup);
		}
		

	}

	/// <summary>
	/// Example: on the fifth OnFinish for this screen, screenTwoCounter becomes 5, the next button
	/// appears and the counter goes back to 0.
	/// </summary>
	void OnFinish ()
	{
		checkListPopup.GetComponent<TweenScale> ().PlayForward ();
		checkListTick.GetComponent<TweenScale> ().PlayForward ();
		Singleton<GameManager>.Instance.screenTwoCounter++;
		if (Singleton<GameManager>.Instance.screenTwoCounter > 4) {
			nextButton.SetActive (true);
			Singleton<GameManager>.Instance.screenTwoCounter = 0;
		}
		// The checklist popup stays open for 1.8 seconds before it tweens back.
		Invoke ("OnCheckListFinish", 1.8f);

	}

	void OnCheckListFinish ()
	{
		checkListPopup.GetComponent<TweenScale> ().PlayReverse ();

	}

	/// <summary>
	/// Reapplies the lock display from the current isLocked values, as Start does.
	/// </summary>
	void UpdateUIChnages ()
	{
		InitializeTeethArray ();
	}
}
