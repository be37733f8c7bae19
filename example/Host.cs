// Part of the example host, which stands in for Unity's player: touches, the frame loop and the
// back key.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Starts the game and turns each typed command into taps, drags, waits or the back key. Each
/// returns what the game and the stand-ins printed, and the panels on the navigation stack.
/// </summary>
public static class Host
{
	static readonly string[] shown = { "enabled", "isEnabled", "alpha", "color", "fillAmount", "value", "text", "mainTexture",
		"width", "height", "direction", "tweenFactor", "mPressed", "useGravity", "emit", "clip", "mute", "isPlaying" };

	/// <summary>
	/// A new start of the game; fresh forgets the saved PlayerPrefs first.
	/// </summary>
	public static string Start (bool fresh = false)
	{
		return Capture (() => {
			Engine.Reset ();
			if (fresh)
				PlayerPrefs.DeleteAll ();
			Scene.Build ();
			Engine.Frame ();
			Engine.Frame ();
		});
	}

	public static string Do (string line)
	{
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		int steps = 0;
		float seconds = 0;
		return Capture (() => {
			string command = word.Length > 0 ? word [0] : "";
			if (command == "send" && word.Length >= 3) {
				Send (word [1], word [2], word.Length > 3 ? word [3] : null);
			} else if (command == "touch" && word.Length == 4 && int.TryParse (word [3], out steps)) {
				Touch (word [1], word [2], steps);
			} else if (command == "wait" && word.Length == 2 && float.TryParse (word [1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
				Engine.Run (seconds);
			} else if (command == "key" && word.Length == 2 && word [1] == "escape") {
				Engine.Frame (null, KeyCode.Escape);
			} else if (command == "show" && word.Length == 2) {
				Show (word [1]);
			} else {
				Console.WriteLine ("Commands: send OBJECT METHOD [ARG], touch TOOL TARGET STEPS, wait SECONDS, key escape, show OBJECT, quit");
			}
		});
	}

	/// <summary>
	/// Runs the action and returns what it printed.
	/// </summary>
	public static string Said (Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	/// <summary>
	/// What the action printed, a line repeated in a row said once with its count, and the
	/// navigation stack.
	/// </summary>
	static string Capture (Action action)
	{
		StringBuilder text = new StringBuilder ();
		string[] lines = Said (action).Split (Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0, n; i < lines.Length; i += n) {
			for (n = 1; i + n < lines.Length && lines [i + n] == lines [i]; n++) {
			}
			text.AppendLine (n > 1 ? lines [i] + " (x" + n + ")" : lines [i]);
		}
		text.AppendLine ("Panels: " + string.Join (" > ", GameNavigationController.Instance.states));
		return text.ToString ();
	}

	/// <summary>
	/// The object of that name in the panel on top, else among the persistent objects.
	/// </summary>
	public static GameObject Find (string name)
	{
		List<GameObject> roots = Engine.Roots ().FindAll (root => root.GetComponent<BasePanel> () == null);
		List<GameObject> open = GameNavigationController.Instance.openPanels;
		if (open.Count > 0)
			roots.Insert (0, open [open.Count - 1]);
		foreach (GameObject root in roots)
			foreach (Transform t in root.GetComponentsInChildren<Transform> (true))
				if (t.gameObject.name == name)
					return t.gameObject;
		return null;
	}

	static bool Missing (string name, GameObject go)
	{
		if (go == null)
			Console.WriteLine ("No object " + name + " here");
		else if (!go.activeInHierarchy)
			Console.WriteLine (name + " is inactive");
		return go == null || !go.activeInHierarchy;
	}

	/// <summary>
	/// A tap: the method runs on the first script that has it, on the object, else its children,
	/// else its parents. A script's item (InitializingCharacter's Character) counts as its own.
	/// </summary>
	static void Send (string name, string method, string argName)
	{
		GameObject go = Find (name);
		GameObject arg = argName == null ? null : Find (argName);
		if (Missing (name, go) || (argName != null && arg == null && Missing (argName, arg)))
			return;
		if (go.GetComponent<UIButton> () != null && !go.GetComponent<UIButton> ().isEnabled) {
			Console.WriteLine (name + " is not enabled");
			return;
		}
		List<MonoBehaviour> scripts = new List<MonoBehaviour> (go.GetComponentsInChildren<MonoBehaviour> (true));
		for (Transform t = go.transform.parent; t != null; t = t.parent)
			scripts.AddRange (t.gameObject.GetComponents<MonoBehaviour> ());
		foreach (MonoBehaviour script in scripts) {
			List<object> targets = new List<object> { script };
			foreach (FieldInfo f in script.GetType ().GetFields ())
				if (f.GetValue (script) is BaseItem)
					targets.Add (f.GetValue (script));
			foreach (object target in targets)
				if (Engine.FindMethod (target.GetType (), method) != null) {
					Engine.Call (target, method, arg);
					Engine.Frame ();
					return;
				}
		}
		Console.WriteLine (name + " has no " + method);
	}

	/// <summary>
	/// The tool's collider overlaps the target's for that many physics steps, while both are
	/// active and their colliders on.
	/// </summary>
	static void Touch (string toolName, string targetName, int steps)
	{
		GameObject tool = Find (toolName), target = Find (targetName);
		if (Missing (toolName, tool) || Missing (targetName, target))
			return;
		Func<bool> touching = () => tool.activeInHierarchy && target.activeInHierarchy && tool.GetComponent<Collider> ().enabled && target.GetComponent<Collider> ().enabled;
		if (!touching ()) {
			Console.WriteLine (toolName + " can't touch " + targetName + ": a collider is off");
			return;
		}
		bool entered = false;
		for (int i = 0; i < steps; i++)
			Engine.Frame (() => {
				if (touching ()) {
					if (!entered)
						Trigger (tool, "OnTriggerEnter", target);
					entered = true;
					Trigger (tool, "OnTriggerStay", target);
				}
			});
		if (touching ())
			Engine.Frame (() => Trigger (tool, "OnTriggerExit", target));
	}

	static void Trigger (GameObject tool, string message, GameObject target)
	{
		foreach (MonoBehaviour script in tool.GetComponentsInChildren<MonoBehaviour> (false))
			Engine.Call (script, message, target.GetComponent<Collider> ());
	}

	static void Show (string name)
	{
		GameObject go = Find (name);
		if (go == null) {
			Console.WriteLine ("No object " + name + " here");
			return;
		}
		Console.WriteLine (name + ": " + (go.activeInHierarchy ? "active" : "inactive") + ", tag " + go.tag);
		foreach (Component c in go.GetComponents<Component> ()) {
			List<string> values = new List<string> ();
			foreach (string member in shown) {
				FieldInfo f = c.GetType ().GetField (member);
				PropertyInfo p = c.GetType ().GetProperty (member);
				object value = f != null ? f.GetValue (c) : p != null ? p.GetValue (c) : "";
				if (value is UnityEngine.Object)
					value = (UnityEngine.Object)value ? ((UnityEngine.Object)value).name : "none";
				if (f != null || p != null)
					values.Add (member + " " + (value ?? "none"));
			}
			if (!(c is Transform))
				Console.WriteLine ("  " + c.GetType ().Name + ": " + string.Join (", ", values));
		}
	}
}
