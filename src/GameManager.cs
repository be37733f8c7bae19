/*
 * Holds game-wide state in one persistent object: tool-completion flags, per-screen progress
 * counters, the mouth-quadrant flags and tooth counter for the tooth screen, the pause state, and
 * the teeth and character item lists. Tool scripts read and write these fields through
 * Singleton<GameManager>.Instance, so counters such as screenOneCounter build up across separate
 * components. Awake loads the item lists. Two seconds later DelayedLocking either records a first
 * run or deletes each item's stored key, then fetches the lists again.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Runtime.InteropServices;

public class GameManager : Singleton<GameManager>
{

	public bool isFinalScreen = false;

	public Player player;
	public int characterSelectionIndex;

	public bool isAllGermsFinished = false;

	public bool isWaterSquiterChecked;
	public bool isWaterSuckerChecked;
	public bool isTissueChecked;
	public bool isBrushChecked;
	public bool isCavityFillerChecked;
	public bool isPlaqueRemoverChecked;
	public bool isBlackTeethRemoverChecked;
	public bool isTarterRemoverChecked;
	public bool isGermsChecked;
	public bool isBracesChecked;

	/// <summary>
	/// Tool finish steps increment these; the fifth increment (value above 4) shows the next button
	/// and resets the counter to 0.
	/// </summary>
	public int screenOneCounter = 0;
	public int screenTwoCounter = 0;

	public bool teethUpLeft, teethUpRight;
	public bool teethDownLeft, teethDownRight;
	/// <summary>
	/// Raised once per replaced tooth; TeethNew acts when it passes 3.
	/// </summary>
	public int teethCounter = 0;

	/// <summary>
	/// Set when the water squirter finishes. The suction tool switches to its active look, and
	/// sparkles on completion, only while it is true.
	/// </summary>
	public bool waterInMouth;

	public KidozMethods _kidoz;

	public bool isRewarded;

	public bool isPaused;

	public bool isSoundPaused = false;

	public Dictionary<string,BaseItem> teethList;
	public Dictionary<string,BaseItem> characterList;

	public bool isPanelFirtstTime = true;

	public void PauseGame(){
		isPaused = true;
		// A timeScale of 0 freezes scaled time, so Invoke-delayed calls such as the tools'
		// OnFinish wait until UnPauseGame restores 1.
		Time.timeScale = 0f;
		
	}
	
	public void UnPauseGame(){
		isPaused = false;
		Time.timeScale = 1f;
	}
	void Awake ()
	{

		// The count includes this object, so more than one means another tagged manager already
		// exists.
		if (GameObject.FindGameObjectsWithTag ("GameManager").Length > 1) {

			Destroy (this.gameObject);

		} else {

			DontDestroyOnLoad(this.gameObject);
		}

		Singleton<GameManager>.Instance.isSoundPaused = false;
		teethList=DataProvider.getTeethList();
		characterList=DataProvider.getCharacterList();


		Invoke ("DelayedLocking", 2f);
	}

	void DelayedLocking(){
		// GetInt returns 0 for a key never stored, which is how a first run is detected.
		int getVal = PlayerPrefs.GetInt ("G13_played");

		if (getVal == 0) {
			Debug.Log ("Making Playerpefs");
			PlayerPrefs.SetInt ("G13_played", 1);
			
			
		} else {
			LockGridItems ();
			Debug.Log ("Reset done");
		}

		teethList=DataProvider.getTeethList();
		characterList=DataProvider.getCharacterList();
	}

	public void LockGridItems(){

		foreach (string t in Singleton<GameManager>.Instance.teethList.Keys) {
			
			// Keys are built as id + "_" + itemName, the same pattern for teeth and characters.
			PlayerPrefs.DeleteKey (Singleton<GameManager>.Instance.teethList [t].id + "_" + Singleton<GameManager>.Instance.teethList [t].itemName);
		}
		
		foreach (string t in Singleton<GameManager>.Instance.characterList.Keys) {
			
			PlayerPrefs.DeleteKey (Singleton<GameManager>.Instance.characterList [t].id + "_" + Singleton<GameManager>.Instance.characterList [t].itemName);
		}
	}

	


	public void OnDestroy(){

		// The flag is set only when no tagged manager remains, so destroying a duplicate leaves it
		// unset while the first manager exists.
		if (GameObject.FindGameObjectsWithTag ("GameManager").Length < 1) {
			
			Singleton<GameManager>.applicationIsQuitting=true;
		}
	}

	public void ShowMoreApps ()
	{
		ShowKidozAd ("PANEL");
	}

	public void ShowKidozAd (string type)
	{
		_kidoz.ShowKidozAd (type);
	}

	public void HideKidozAd (string type)
	{
		_kidoz.HideKidozAd (type);
	}




}
