// Part of the example host, which stands in for the Unity editor's scene and prefabs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds in code what the game's scene holds in Unity: the persistent objects, and one inactive
/// prefab for each panel. Within a panel one name is one object, and a script's field that is
/// left empty takes the object of its name. Missing art is a blank placeholder.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Maps each name to the object Make last made with it, so a repeated name keeps only the
	/// newest object. Panel starts a new map, which keeps one panel's names apart from another's;
	/// Wire reads the map to fill fields by name.
	/// </summary>
	static Dictionary<string, GameObject> named;

	public static void Build ()
	{
		named = new Dictionary<string, GameObject> ();
		GameObject manager = new GameObject ("GameManager");
		manager.tag = "GameManager";
		KidozMethods kidoz = manager.AddComponent<KidozMethods> ();
		// The manager gets the KidozMethods made just before it, on the same object.
		manager.AddComponent<GameManager> ()._kidoz = kidoz;

		SoundManager sound = new GameObject ("SoundManager").AddComponent<SoundManager> ();
		sound.inGameLoopAudioSource = Make ("inGameLoopAudioSource", sound.gameObject, typeof(AudioSource)).GetComponent<AudioSource> ();
		sound.inGameLoopAudioSource2 = Make ("inGameLoopAudioSource2", sound.gameObject, typeof(AudioSource)).GetComponent<AudioSource> ();
		sound.isMultipleSounds = true;
		// Each AudioClip field gets a blank clip that bears the field's own name, so Show prints a
		// name rather than none.
		foreach (FieldInfo f in typeof(SoundManager).GetFields ())
			if (f.FieldType == typeof(AudioClip))
				f.SetValue (sound, new AudioClip { name = f.Name });

		new GameObject ("AdvertisementManager").AddComponent<AdvertisementManager> ();
		// EmitTheParticles looks up the ParticleEmitter on its own object, so both components go
		// on the one object.
		Make ("EmitShineParticles", null, typeof(ParticleEmitter), typeof(EmitShineParticles));
		new GameObject ("InAppPurchases").AddComponent<InAppPurchases> ();
		// PushPanel indexes this array by (int)GameState, so the order must follow the enum:
		// MainMenu is 0, SelectionScene 1, and so on to QuitPopup at 10.
		new GameObject ("GameNavigationController").AddComponent<GameNavigationController> ().panels = new[] {
			MainMenu (), Selection (), Treatment (1), Treatment (2), Panel<BasePanel> ("StorePanel"),
			Panel<PrivacyPolicyPanel> ("PrivacyPolicy", true), Rate (), Panel<WatchVideoPopup> ("WatchVideoPopup", true),
			Congratz (), Panel<DailyBonusPopup> ("DailyBonusPopup", true), Panel<QuitPanel> ("QuitPopup", true)
		};
	}

	static GameObject Make (string name, GameObject parent, params Type[] components)
	{
		GameObject go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		foreach (Type t in components)
			go.AddComponent (t);
		named [name] = go;
		return go;
	}

	/// <summary>
	/// Names run from 0, so Many ("Character", 3, ...) makes Character0, Character1 and Character2,
	/// each set active or inactive after it is made.
	/// </summary>
	static GameObject[] Many (string name, int count, GameObject parent, bool active, params Type[] components)
	{
		GameObject[] made = new GameObject[count];
		for (int i = 0; i < count; i++) {
			made [i] = Make (name + i, parent, components);
			made [i].SetActive (active);
		}
		return made;
	}

	static T[] All<T> (GameObject[] objects) where T : Component
	{
		// An object without a T gives null in its slot.
		return Array.ConvertAll (objects, o => o.GetComponent<T> ());
	}

	/// <summary>
	/// A panel prefab: inactive, so that nothing in it wakes until the navigation makes a copy.
	/// </summary>
	static GameObject Panel<T> (string name, bool popup = false) where T : BasePanel
	{
		named = new Dictionary<string, GameObject> ();
		GameObject panel = Make (name, null);
		panel.SetActive (false);
		// PushPanel and ShowTop read isPopup from this prefab, not from the copy.
		panel.AddComponent<T> ().isPopup = popup;
		// Wire fills every empty objToNotify field with the panel itself, which is where the tools
		// send ToolsApplyDone.
		named ["objToNotify"] = panel;
		return panel;
	}

	/// <summary>
	/// Fills each empty field of the panel's scripts with the object of its name.
	/// </summary>
	static GameObject Wire (GameObject panel)
	{
		// Only public fields that are still null and share a name with a made object are filled,
		// so values set earlier are kept. A GameObject field takes the object; any other field
		// takes that object's component of the field's type, e.g. TweenScale teethPopup gets the
		// teethPopup object's TweenScale, or null if it has none.
		foreach (MonoBehaviour script in panel.GetComponentsInChildren<MonoBehaviour> (true))
			foreach (FieldInfo f in script.GetType ().GetFields ())
				if (f.GetValue (script) == null && named.ContainsKey (f.Name))
					f.SetValue (script, f.FieldType == typeof(GameObject) ? named [f.Name] : named [f.Name].GetComponent (f.FieldType));
		return panel;
	}

	static void Set (object script, string field, object value)
	{
		// A field the script does not declare is skipped without error, which lets Tool offer
		// progressBar and the like to every tool type.
		FieldInfo f = script.GetType ().GetField (field);
		if (f != null)
			f.SetValue (script, value);
	}

	/// <summary>
	/// What a tool works on: tagged, with a collider and a texture.
	/// </summary>
	static GameObject[] Targets (string tag, GameObject parent, params string[] names)
	{
		return Array.ConvertAll (names, name => {
			// Tools check the tag on enter, and Host's Touch needs the Collider on both objects.
			GameObject target = Make (name, parent, typeof(BoxCollider), typeof(UITexture));
			target.tag = tag;
			return target;
		});
	}

	static string[] Numbered (string name, int count)
	{
		// Gives the same names Many would, e.g. Numbered ("germ", 3) yields germ0, germ1 and
		// germ2.
		return Enumerable.Range (0, count).Select (i => name + i).ToArray ();
	}

	static GameObject MainMenu ()
	{
		GameObject panel = Panel<MainMenuPanel> ("MainMenu");
		Make ("soundOn", panel);
		Make ("soundOff", panel);
		return Wire (panel);
	}

	static GameObject Selection ()
	{
		GameObject panel = Panel<BasePanel> ("SelectionScene");
		panel.AddComponent<InitializingCharacter> ().character = new Character { id = "Character", itemName = "Character" };
		Make ("Character", panel);
		return panel;
	}

	static GameObject Rate ()
	{
		GameObject panel = Panel<RateScript> ("RateUsPopup", true);
		panel.GetComponent<RateScript> ().emptyStar = new Texture { name = "emptyStar" };
		panel.GetComponent<RateScript> ().fullStar = new Texture { name = "fullStar" };
		GameObject stars = Make ("starsRoot", panel);
		// The stars are named 1 to 5 under starsRoot; the teeth popup's "0" to "8" don't clash,
		// since every panel has its own map.
		for (int i = 1; i <= 5; i++)
			Make (i.ToString (), stars, typeof(UITexture));
		return Wire (panel);
	}

	static GameObject Congratz ()
	{
		GameObject panel = Panel<CongratzPopup> ("CongratzPopup", true);
		panel.AddComponent<TweenAlpha> ();
		Make ("imageHolder", panel, typeof(UITexture));
		Make ("imageName", panel, typeof(UILabel));
		return Wire (panel);
	}

	/// <summary>
	/// A treatment screen: the character, its eyes and lights, the germs, the checklist, and the
	/// screen's five tools with what they work on.
	/// </summary>
	static GameObject Treatment (int screen)
	{
		GameObject root = Panel<PlayTreatmentPanel> (screen == 1 ? "PlayTreatmentScene" : "PlayTreatmentSceneTwo");
		PlayTreatmentPanel panel = root.GetComponent<PlayTreatmentPanel> ();
		root.AddComponent<TweenAlpha> ();
		panel.Characters = Many ("Character", 3, root, false);
		panel.background = Many ("background", 3, root, false);
		panel.eyeLids = Many ("eyeLid", 3, root, false);
		panel.charactersEyeBrows = All<TweenPosition> (Many ("eyeBrow", 6, root, true, typeof(TweenPosition)));
		panel.ledLight = Many ("ledLight", 2, root, false);
		panel.eyeWater = Many ("eyeWater", 3, root, true);
		// The germs go under the object that Germs.germs is wired to, and Germs finishes only once
		// each of those children is inactive.
		Targets ("germ", Make ("germs", root, typeof(GermsPanel)), Numbered ("germ", 3));
		// The germs object is made inside the Targets call, so it is found through the map and
		// hidden at start.
		named ["germs"].SetActive (false);
		foreach (string name in new[] { "handPointer", "nextButton", "nextButton2", "finalScreen" })
			Make (name, root, typeof(TweenAlpha)).SetActive (false);
		foreach (string name in new[] { "trayObject", "tray1", "tray2", "settingsButton", "lightGesture", "smellParticle" })
			Make (name, root);
		Make ("checkListPopup", root, typeof(TweenScale));
		Make ("paste", root, typeof(UIProgressBar));
		// Screen one fills slots 0 to 4 and screen two slots 5 to 9, so each panel leaves the
		// other five null.
		panel.tools = new GameObject[10];
		if (screen == 1) {
			ScreenOne (panel);
		} else {
			ScreenTwo (panel);
		}
		// Wire runs last, after ScreenOne or ScreenTwo have made and renamed their objects, and it
		// fills only fields still empty.
		return Wire (root);
	}

	/// <summary>
	/// Tool i: a tray button with its collider, pulse and drag, and the script on a child of it
	/// (on the button itself when no parts are given), with its own progress bar where it has one.
	/// Only the first tool of a screen starts on.
	/// </summary>
	static T Tool<T> (PlayTreatmentPanel panel, int i, string name, params Type[] parts) where T : MonoBehaviour
	{
		// Slots 0 to 4 go on tray1 and 5 to 9 on tray2.
		GameObject button = Make (name, named [i < 5 ? "tray1" : "tray2"], typeof(BoxCollider), typeof(TweenScale), typeof(UIDragObject), typeof(UITexture), typeof(UIButton));
		// Only slots 0 and 5 (i % 5 == 0) start with the collider and pulse on, the first tool of
		// each screen.
		button.GetComponent<BoxCollider> ().enabled = button.GetComponent<TweenScale> ().enabled = i % 5 == 0;
		panel.tools [i] = button;
		// With parts the script sits on a child such as WaterSquiterTool, whose parent is the
		// button that TreatmentTool's OnClick and OnRelease work on; with none it sits on the
		// button itself.
		T script = (parts.Length == 0 ? button : Make (name + "Tool", button, parts)).AddComponent<T> ();
		Set (script, "identication", Make (name + "Info", script.gameObject));
		// Both spellings get the same Info object, which is made only once.
		Set (script, "identicaton", named [name + "Info"]);
		Set (script, "checkListTick", Make ("checkListTick" + i, named ["checkListPopup"], typeof(TweenScale)));
		named [name + "Info"].SetActive (false);
		if (script.GetType ().GetField ("progressBar") != null) {
			Set (script, "progressBar", Make (name + "Bar", panel.gameObject));
			Set (script, "progressBarFiller", Make (name + "BarFiller", named [name + "Bar"], typeof(UITexture)));
			named [name + "Bar"].SetActive (false);
			// The filler starts empty, at fill amount 0.
			named [name + "BarFiller"].GetComponent<UITexture> ().fillAmount = 0f;
		}
		return script;
	}

	static void ScreenOne (PlayTreatmentPanel panel)
	{
		GameObject root = panel.gameObject;
		foreach (GameObject water in Targets ("water", root, "water1", "water2")) {
			// Each water target's tag becomes its own name, water1 or water2, in place of "water".
			water.tag = water.name;
			water.GetComponent<UITexture> ().alpha = 0f;
		}
		Targets ("saliva", root, Numbered ("saliva", 3));
		Targets ("yellowTeeth", root, Numbered ("yellowTeeth", 12));

		WaterSquiter squirter = Tool<WaterSquiter> (panel, 0, "WaterSquiter", typeof(UITexture));
		// The squirter's texture is the button's, not that of its own child.
		squirter.waterSquiter = panel.tools [0].GetComponent<UITexture> ();
		squirter.shower = Make ("shower", squirter.gameObject, typeof(ParticleEmitter)).GetComponent<ParticleEmitter> ();
		WaterSuction suction = Tool<WaterSuction> (panel, 1, "WaterSuction", typeof(UITexture));
		suction.waterSucker = panel.tools [1].GetComponent<UITexture> ();
		Tissue tissue = Tool<Tissue> (panel, 2, "Tissue", typeof(UITexture));
		tissue.tissueButton = panel.tools [2];
		Brush brush = Tool<Brush> (panel, 3, "Brush", typeof(UITexture));
		brush.brushOnTray = Make ("brushOnTray", panel.tools [3], typeof(UITexture));
		brush.brushButton = panel.tools [3];
		brush.gameObject.SetActive (false);
		Tool<Germs> (panel, 4, "GermKiller", typeof(UITexture));
		// Each tool's hint hides when it is done, and the next tool's shows.
		MonoBehaviour[] hinted = { squirter, suction, tissue, brush };
		// Hint i goes to tool i and hint i+1 to the tool before it, e.g. the squirter gets hint0
		// and hint1, and the brush gets hint3 and hint4.
		GameObject[] hints = Many ("hint", 5, root, true, typeof(TweenAlpha));
		for (int i = 0; i < hinted.Length; i++) {
			Set (hinted [i], "handPointer", hints [i]);
			Set (hinted [i], "handPointer2", hints [i + 1]);
		}
	}

	static void ScreenTwo (PlayTreatmentPanel panel)
	{
		GameObject root = panel.gameObject;
		Tool<PlaqueRemover> (panel, 5, "PlaqueRemover", typeof(UITexture)).pointers = Many ("plaquePointer", 3, root, true, typeof(TweenAlpha));
		foreach (GameObject plaque in Targets ("plaque", root, "Cavity2", "Cavity14", "Cavity21"))
			plaque.AddComponent<Rigidbody> ();

		Tool<BlackTeethRemover> (panel, 6, "Forceps", typeof(UITexture));
		// A field named foreceps is wired to the forceps button, whereas "Forceps" maps to that
		// same button through Make.
		named ["foreceps"] = panel.tools [6];
		Make ("forecepsLeft", panel.tools [6], typeof(UITexture), typeof(UIButton));
		Make ("forecepsRight", panel.tools [6], typeof(UITexture), typeof(UIButton));
		foreach (string quadrant in new[] { "leftDown", "rightDown", "leftUp", "rightUp" }) {
			// The four targets carry the quadrant names that BlackTeethRemover's fields are wired
			// by, and it compares the pulled tooth against those fields.
			Targets ("blackTeeth", root, quadrant + "BlackTeeth");
			Make (quadrant == "rightUp" ? "rightupTeeth" : quadrant + "Teeth", root, typeof(UITexture)).SetActive (false);
		}
		Make ("blacklayerBG", root).SetActive (false);
		// BlackTeethRemover's teethPopup field is wired to this object's TweenScale, which it
		// plays forward after a pull.
		GameObject popup = Make ("teethPopup", root, typeof(TweenScale), typeof(TeethNew), typeof(InitializingTeeth));
		GameObject[] teeth = new GameObject[9];
		for (int i = 0; i < 9; i++) {
			teeth [i] = Make (i.ToString (), popup, typeof(Teeth));
			Make ("lock" + i, teeth [i]);
		}
		popup.GetComponent<TeethNew> ().teeth = teeth;
		popup.GetComponent<InitializingTeeth> ().teeth = All<Teeth> (teeth);
		// Any checkListTick field left empty here is wired to tool 6's tick.
		named ["checkListTick"] = named ["checkListTick6"];

		TarterRemover tartar = Tool<TarterRemover> (panel, 7, "TarterRemover", typeof(UITexture), typeof(UIButton), typeof(TweenRotation));
		// The tartar tool's rotation starts off.
		tartar.GetComponent<TweenRotation> ().enabled = false;
		tartar.parentobjecttarter = panel.tools [7].GetComponent<UIButton> ();
		tartar.pointers = Many ("tartarPointer", 6, root, true, typeof(TweenAlpha));
		// Six tarter targets, one for each of the six pointers.
		Targets ("tarter", root, "Cavity8", "Cavity10", "Cavity24", "Cavity25", "Cavity28", "Cavity31");

		Tool<CavityFiller> (panel, 8, "CavityFiller", typeof(UITexture));
		foreach (GameObject cavity in Targets ("cavity", root, "Cavity5", "Cavity17", "Cavity30"))
			cavity.GetComponent<UITexture> ().enabled = false;

		Tool<Braces> (panel, 9, "Braces").teethTween = All<TweenPosition> (Many ("teethTween", 4, root, true, typeof(TweenPosition)));
		Targets ("braces", root, "bracesOnTeeth") [0].GetComponent<UITexture> ().enabled = false;
		// On this screen, empty nextButton fields are wired to nextButton2.
		named ["nextButton"] = named ["nextButton2"];
	}
}
