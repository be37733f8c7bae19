using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps the stack of open panels. A popup opens over the panel on top; any other panel replaces
/// it, and a replaced panel is made afresh from its prefab when navigation returns to it.
/// </summary>
public class GameNavigationController : MonoBehaviour
{
	public enum GameState
	{
		MainMenu,
		SelectionScene,
		PlayTreatmentScene,
		PlayTreatmentSceneTwo,
		StorePanel,
		PrivacyPolicy,
		RateUsPopup,
		WatchVideoPopup,
		CongratzPopup,
		DailyBonusPopup,
		QuitPopup
	}

	public static GameNavigationController Instance;

	public GameObject[] panels;										// One prefab for each GameState, in its order
	public List<GameState> states = new List<GameState> ();			// The stack, top last
	public List<GameObject> openPanels = new List<GameObject> ();	// The panel of each state, null once replaced

	void Awake ()
	{
		Instance = this;
	}

	/// <summary>
	/// Opens the main menu, and the daily bonus over it on the first start of each day.
	/// </summary>
	void Start ()
	{
		PushPanel (GameState.MainMenu);
		string today = System.DateTime.Now.ToString ("yyyy-MM-dd");
		if (PlayerPrefs.GetString ("DailyBonusDay") != today) {
			PlayerPrefs.SetString ("DailyBonusDay", today);
			PushPanel (GameState.DailyBonusPopup);
		}
	}

	/// <summary>
	/// The Android back key on the main menu asks whether to quit.
	/// </summary>
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape) && states [states.Count - 1] == GameState.MainMenu) {
			PushPanel (GameState.QuitPopup);
		}
	}

	public void PushPanel (GameState state)
	{
		if (!panels [(int)state].GetComponent<BasePanel> ().isPopup) {
			for (int i = 0; i < openPanels.Count; i++) {
				Destroy (openPanels [i]);
				openPanels [i] = null;
			}
		}
		states.Add (state);
		openPanels.Add (MakePanel (state));
	}

	public void PopMenu ()
	{
		RemoveTop ();
		ShowTop ();
	}

	public void PopMenuToState (GameState state)
	{
		while (states [states.Count - 1] != state) {
			RemoveTop ();
		}
		ShowTop ();
	}

	void RemoveTop ()
	{
		Destroy (openPanels [openPanels.Count - 1]);
		states.RemoveAt (states.Count - 1);
		openPanels.RemoveAt (openPanels.Count - 1);
	}

	/// <summary>
	/// Makes afresh the replaced panels from the last full panel up to the top.
	/// </summary>
	void ShowTop ()
	{
		int first = states.Count - 1;
		while (first > 0 && panels [(int)states [first]].GetComponent<BasePanel> ().isPopup) {
			first--;
		}
		for (int i = first; i < states.Count; i++) {
			if (openPanels [i] == null) {
				openPanels [i] = MakePanel (states [i]);
			}
		}
	}

	GameObject MakePanel (GameState state)
	{
		GameObject panel = Instantiate (panels [(int)state]);
		panel.SetActive (true);
		return panel;
	}
}
