/*
 * Runs a tarter-removal tool with a progress bar. Pressing it shows the bar, starts a rotation
 * tween and fades in pointers. Releasing reverses these and stops the looping sound. Each touch on
 * a tarter-tagged object lowers that object's alpha by 0.5 and adds one step to the bar. Once a
 * deposit is nearly transparent it is hidden and counted. When the sixth deposit is cleared, the
 * tool locks and turns grey and objToNotify is told. The checklist step then runs once, while
 * isTarterRemoverChecked is still set, raising the shared screenTwoCounter.
 */
using UnityEngine;


public class TarterRemover : MonoBehaviour
{
    /// <summary>
    /// Counts deposits that have been fully cleared, not single touches.
    /// </summary>
    int tarterCounter;
    public GameObject identication;

    public UIButton parentobjecttarter;

	public GameObject checkListPopup;

	public GameObject checkListTick;

	public GameObject nextButton;

    public GameObject objToNotify;

    public GameObject progressBar;

    public GameObject progressBarFiller;

    /// <summary>
    /// Indices 0 to 5 must match Cavity8, Cavity10, Cavity24, Cavity25, Cavity28 and Cavity31, in
    /// that order.
    /// </summary>
    public GameObject[] pointers;


    // Use this for initialization
    void Start()
    {
        // This flag also keeps OnFinish from running more than once.
        Singleton<GameManager>.Instance.isTarterRemoverChecked = true;
    }

    public void OnClick()
    {
        progressBar.SetActive(true);
        gameObject.transform.parent.GetComponent<TweenScale>().enabled = false;
        gameObject.transform.parent.transform.localScale = Vector3.one;
        // The rotation tween plays only while the tool is held.
        GetComponent<TweenRotation>().enabled = true;
        identication.SetActive(true);
        foreach (GameObject pointer in pointers)
        {
            pointer.GetComponent<TweenAlpha>().PlayForward();
        }
    }

    public void OnRelease()
    {
        gameObject.transform.parent.GetComponent<TweenScale>().enabled = true;
        GetComponent<TweenRotation>().enabled = false;
        identication.SetActive(false);
        foreach (GameObject pointer in pointers)
        {
            pointer.GetComponent<TweenAlpha>().PlayReverse();
        }
        Singleton<SoundManager>.Instance.StopInGameLoop();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "tarter")
        {
            Singleton<SoundManager>.Instance.PlaytarterRemoverSound();
            // A deposit that starts at alpha 1 goes 1 → 0.5 → 0 over two touches. The second touch
            // passes the 0.0075 threshold below.
            other.gameObject.GetComponent<UITexture>().alpha -= 0.5f;

            // Each touch adds 0.08333, about 1/12. Six deposits at two touches each come to 12
            // steps, which fill the bar to about 1.0.
            progressBarFiller.GetComponent<UITexture>().fillAmount += 0.08333f;

            if (other.gameObject.GetComponent<UITexture>().alpha < 0.0075f)
            {
                // The name checks below still work after the object is deactivated.
                other.gameObject.SetActive(false);

                if (other.gameObject.name == "Cavity8")
                {
                    pointers[0].SetActive(false);
                }
                if (other.gameObject.name == "Cavity10")
                {
                    pointers[1].SetActive(false);
                }
                if (other.gameObject.name == "Cavity24")
                {
                    pointers[2].SetActive(false);
                }
                if (other.gameObject.name == "Cavity25")
                {
                    pointers[3].SetActive(false);
                }
                if (other.gameObject.name == "Cavity28")
                {
                    pointers[4].SetActive(false);
                }
                if (other.gameObject.name == "Cavity31")
                {
                    pointers[5].SetActive(false);
                }
             
                tarterCounter++;
            }

            // This is checked on every tarter touch, but the count only changes when a deposit is
            // cleared. It is true once the sixth clearance brings the count to 6.
            if (tarterCounter > 5)
            {
                tarterCounter = 0;
                // Turns off both this button and the parent button, as well as dragging, so the
                // tool cannot be used again on this screen.
                GetComponent<UIButton>().isEnabled = false;
                parentobjecttarter.isEnabled = false;
                GetComponentInParent<UIDragObject>().enabled = false;
                GetComponent<TweenRotation>().enabled = false;
                identication.SetActive(false);
                Singleton<SoundManager>.Instance.StopInGameLoop();
                Singleton<SoundManager>.Instance.PlaySparkleSound();
                EmitShineParticles.Instance.EmitTheParticles();

                gameObject.transform.parent.GetComponent<UIDragObject>().enabled = false;
                gameObject.transform.parent.GetComponent<UIDragObject>().mPressed = false;
                gameObject.transform.parent.GetComponent<BoxCollider>().enabled = false;
                gameObject.transform.parent.GetComponent<UITexture>().color = Color.grey;
                gameObject.transform.parent.GetComponent<TweenScale>().enabled = false;
                gameObject.transform.parent.transform.localScale = Vector3.one;
                // The string "Tool7" tells the receiver which tool finished, and a missing handler
                // is ignored.
                objToNotify.SendMessage("ToolsApplyDone", "Tool7", SendMessageOptions.DontRequireReceiver);
                identication.SetActive(false);
				// The flag is set in Start and cleared here, so the checklist update is scheduled
				// only once, even if the count reaches the limit again.
				if (Singleton<GameManager>.Instance.isTarterRemoverChecked)
				{
					Invoke("OnFinish", 0.5f);
					Singleton<GameManager>.Instance.isTarterRemoverChecked = false;
				}
            }
        }
    }

    void OnFinish()
    {
        // Empties and hides the progress bar before the checklist popup appears.
        progressBarFiller.GetComponent<UITexture>().fillAmount = 0;
        progressBar.SetActive(false);
        checkListPopup.GetComponent<TweenScale>().PlayForward();
        checkListTick.GetComponent<TweenScale>().PlayForward();
        Singleton<GameManager>.Instance.screenTwoCounter++;
        print("NextBtn2 counter: " + Singleton<GameManager>.Instance.screenTwoCounter);
        Debug.Log(Singleton<GameManager>.Instance.screenTwoCounter);

        // The screenTwoCounter is shared with the other tools. When it passes 4 the next button is
        // shown and the counter resets to 0.
        if (Singleton<GameManager>.Instance.screenTwoCounter > 4)
        {
            nextButton.SetActive(true);
            Singleton<GameManager>.Instance.screenTwoCounter = 0;
        }
        // Hides the popup again after 1.8 s.
        Invoke("OnCheckListFinish", 1.8f);
    }

    void OnCheckListFinish()
    {
        checkListPopup.GetComponent<TweenScale>().PlayReverse();
    }
}
