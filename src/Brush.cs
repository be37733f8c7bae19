/*
 * Toothbrush tool that cleans yellow-stained teeth by rubbing: pressing shows the brush and
 * progress bar and hides the tray copy, and releasing puts it back. While the brush overlaps an
 * object tagged yellowTeeth it fades that object, fills the progress bar and plays the brushing
 * sound, which stops on exit. After twelve teeth are hidden it locks the tool and notifies
 * objToNotify with ToolsApplyDone("Tool4"). The first time after Start sets isBrushChecked, it
 * also schedules OnFinish to show the checklist and advance screenOneCounter.
 */
using UnityEngine;

public class Brush : MonoBehaviour {
    public GameObject brushOnTray;
    /// <summary>
    /// Counts teeth hidden since the last completion; reset to 0 once it passes 11.
    /// </summary>
    int yellowTeethCounter;
    public GameObject identication;
    public GameObject checkListPopup;
    public GameObject checkListTick;
    public GameObject nextButton;
    public UIProgressBar paste;
    public GameObject brushButton;
    public GameObject smellParticle;
    public GameObject objToNotify;
    public GameObject progressBar;
	public GameObject progressBarFiller;
    public GameObject handPointer;
	void Start () 
	{
		Singleton<GameManager>.Instance.isBrushChecked = true;
	}

    public void ToolPressed()
    {
         handPointer.GetComponent<TweenAlpha>().PlayReverse();
        progressBar.SetActive(true);
        transform.parent.GetComponent<TweenScale>().enabled = false;
        transform.parent.transform.localScale = Vector3.one;
        gameObject.SetActive(true);
        brushOnTray.gameObject.SetActive(false);
        identication.SetActive(true);
    }
    public void OnRelease()
    {
		Singleton<SoundManager>.Instance.StopInGameLoop ();
         handPointer.GetComponent<TweenAlpha>().PlayForward();
        transform.parent.GetComponent<TweenScale>().enabled = true;
        brushOnTray.gameObject.SetActive(true);
        gameObject.SetActive(false);
        identication.SetActive(false);
        
    }
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "yellowTeeth")
        {
            Singleton<SoundManager>.Instance .PlayTeethBrushSound ();
            // Runs each physics step of overlap, so a tooth starting at alpha 1 loses 0.01 per
            // step and hides once below 0.09, after about 92 steps. Twelve teeth take roughly 1100
            // steps, which the 0.00091 increment turns into a nearly full bar.
            other.gameObject.GetComponent<UITexture>().alpha -= 0.01f;
			progressBarFiller.GetComponent<UITexture>().fillAmount+=0.00091f;
            if (other.gameObject.GetComponent<UITexture>().alpha < 0.09f)
            {
                paste.value -= 0.009f;
                 other.gameObject.SetActive(false);
                yellowTeethCounter++;
            }
            // Above 11 means the twelfth tooth has just been hidden.
            if (yellowTeethCounter > 11)
            {
                yellowTeethCounter = 0;
                brushOnTray.SetActive(true);
                gameObject.SetActive(false);
                transform.parent.GetComponent<UIDragObject>().enabled = false;
                transform.parent.GetComponent<UIDragObject>().mPressed = false;
                transform.parent.GetComponent<BoxCollider>().enabled = false;
                brushOnTray.GetComponent<UITexture>().color = Color.grey;
                transform.parent.GetComponent<TweenScale>().enabled = false;
                transform.parent.transform.localScale = Vector3.one;
                identication.SetActive(false);
                // DontRequireReceiver keeps SendMessage from logging an error when objToNotify has
                // no ToolsApplyDone method.
                objToNotify.SendMessage("ToolsApplyDone", "Tool4", SendMessageOptions.DontRequireReceiver);
                Singleton<SoundManager>.Instance.PlaySparkleSound();
                EmitShineParticles.Instance.EmitTheParticles();
				if (Singleton<GameManager>.Instance.isBrushChecked) {
											Invoke ("OnFinish", 0.5f);
											Singleton<GameManager>.Instance.isBrushChecked = false;
									}
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "yellowTeeth")
        {
            Singleton<SoundManager>.Instance .StopInGameLoop ();
            
        }
    }
    private void OnFinish()
    {
        handPointer.SetActive(false);
		progressBarFiller.GetComponent<UITexture>().fillAmount=0.0f;
        progressBar.SetActive(false);
        Singleton<SoundManager>.Instance.StopInGameLoop();
        smellParticle.SetActive(false);
        checkListPopup.GetComponent<TweenScale>().PlayForward();
        checkListTick.GetComponent<TweenScale>().PlayForward();
        Singleton<GameManager>.Instance.screenOneCounter++;
        // The fifth completion on screen one (counter 5 > 4) shows the next button and resets the
        // count to 0.
        if (Singleton<GameManager>.Instance.screenOneCounter > 4)
        {
            nextButton.SetActive(true);
            Singleton<GameManager>.Instance.screenOneCounter = 0;
        }
        Invoke("OnCheckListFinish", 1.8f);
    }

    /// <summary>
    /// Runs 1.8 seconds after OnFinish, closing the checklist and leaving the brush button, the
    /// parent's drag and its collider disabled.
    /// </summary>
    private void OnCheckListFinish()
    {
        checkListPopup.GetComponent<TweenScale>().PlayReverse();
        brushButton.GetComponent<UIButton>().isEnabled = false;
        GetComponentInParent<UIDragObject>().enabled = false;
        GetComponentInParent<BoxCollider>().enabled = false;
    }
}
