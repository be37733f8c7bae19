/*
 * Runs a draggable plaque-scraping tool. Pressing it holds its parent's scale steady and fades in
 * guide pointers, and releasing undoes both. Each plaque-tagged collider it touches drops under
 * gravity and adds to a hit count. On the third hit the tool locks and turns grey, and objToNotify
 * is told. Half a second later a checklist tick appears and the shared
 * GameManager.screenTwoCounter goes up; once that counter passes 4, the next button is shown.
 */
using UnityEngine;


public class PlaqueRemover : MonoBehaviour
{
    public GameObject identication;

    /// <summary>
    /// Counts plaque-tagged trigger entries. It is reset to 0 when the tool finishes, so a later
    /// round starts counting from zero.
    /// </summary>
    int plaqueCounter;

    public GameObject checkListPopup;

    public GameObject checkListTick;

    public GameObject nextButton;

    public GameObject objToNotify;

    /// <summary>
    /// Indices 0, 1 and 2 must match the objects Cavity2, Cavity14 and Cavity21, as matched in
    /// OnTriggerEnter.
    /// </summary>
    public GameObject[] pointers;


	// Use this for initialization
	void Start()
    {
        // Lets the rest of the game know this tool's screen is set up.
        Singleton<GameManager>.Instance.isPlaqueRemoverChecked = true;
	}


    /// <summary>
    /// Turns off the parent's idle scale tween and resets its scale to 1, so the tool keeps a fixed
    /// size while it is held.
    /// </summary>
    public void OnClick()
    {
        gameObject.transform.parent.GetComponent<TweenScale>().enabled = false;
        gameObject.transform.parent.transform.localScale = Vector3.one;
        identication.SetActive(true);
        foreach (GameObject pointer in pointers)
        {
            pointer.GetComponent<TweenAlpha>().PlayForward();
        }
        
    }

    /// <summary>
    /// Brings back the idle scale tween and fades the pointers back out.
    /// </summary>
    public void OnRelease()
    {
        gameObject.transform.parent.GetComponent<TweenScale>().enabled = true;
        identication.SetActive(false);
        foreach (GameObject pointer in pointers)
        {
            pointer.GetComponent<TweenAlpha>().PlayReverse();
        }
    }


    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "plaque")
        {
            
            // Once a named plaque is hit, its pointer is hidden and its BoxCollider is turned off,
            // so that plaque cannot trigger again.
            if (other.gameObject.name == "Cavity2")
            {
                pointers[0].SetActive(false);
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
            }

            if (other.gameObject.name == "Cavity14")
            {
                pointers[1].SetActive(false);
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
            }

            if (other.gameObject.name == "Cavity21")
            {
                pointers[2].SetActive(false);
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
            }

            // Every plaque-tagged hit, named or not, falls under gravity and adds to
            // plaqueCounter.
            other.gameObject.GetComponent<Rigidbody>().useGravity = true;
            Singleton<SoundManager>.Instance.PlayDentistScarpingSound();
            
            plaqueCounter++;

            // This is true on the third counted hit, when the count goes 1, 2, 3.
            if (plaqueCounter > 2)
            {
                Invoke("OnFinish", 0.5f);
                plaqueCounter = 0;
                gameObject.transform.parent.GetComponent<UIDragObject>().enabled = false;
                gameObject.transform.parent.GetComponent<UIDragObject>().mPressed = false;
                gameObject.transform.parent.GetComponent<BoxCollider>().enabled = false;
                gameObject.transform.parent.GetComponent<UITexture>().color = Color.grey;
                gameObject.transform.parent.GetComponent<TweenScale>().enabled = false;
                gameObject.transform.parent.transform.localScale = Vector3.one;
                identication.SetActive(false);
                Singleton<SoundManager>.Instance.PlaySparkleSound();
                EmitShineParticles.Instance.EmitTheParticles();
                
                // The string "Tool5" tells the receiver which tool finished. With
                // DontRequireReceiver, a target that has no ToolsApplyDone handler is not treated
                // as an error.
                objToNotify.SendMessage("ToolsApplyDone", "Tool5", SendMessageOptions.DontRequireReceiver);
                
                // Clears the GameManager flag isCavityFillerChecked.
                if (Singleton<GameManager>.Instance.isCavityFillerChecked)
                {
                    Singleton<GameManager>.Instance.isCavityFillerChecked = false;
                }
            }
        }
    }


    /// <summary>
    /// Runs 0.5 s after the third hit and shows the checklist popup and its tick.
    /// </summary>
    void OnFinish()
    {
        checkListPopup.GetComponent<TweenScale>().PlayForward();
        checkListTick.GetComponent<TweenScale>().PlayForward();
        Singleton<GameManager>.Instance.screenTwoCounter++;
        print("NextBtn2 counter: " + Singleton<GameManager>.Instance.screenTwoCounter);
        Debug.Log(Singleton<GameManager>.Instance.screenTwoCounter);

        // The counter is shared across tools. The fifth increment takes it from 4 to 5, which
        // shows the next button and resets the counter to 0.
        if (Singleton<GameManager>.Instance.screenTwoCounter > 4)
        {
            nextButton.SetActive(true);
            Singleton<GameManager>.Instance.screenTwoCounter = 0;
        }
        // Pulls the popup back in 1.8 s later.
        Invoke("OnCheckListFinish", 1.8f);
    }

    void OnCheckListFinish()
    {
        checkListPopup.GetComponent<TweenScale>().PlayReverse();
    }
}
