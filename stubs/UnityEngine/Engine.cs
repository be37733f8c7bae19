// Stand-in for the Unity engine's player loop: the frame loop that the example host drives.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Runs frames of one fixed step of scaled time: Start, the host's physics, Update, the due
	/// Invokes, then the Destroy calls of the frame. Reset forgets every object, as a new start
	/// of the game does.
	/// </summary>
	public static class Engine
	{
		public const float Step = 0.02f;
		public static bool quit;
		internal static double time;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Object> doomed = new List<Object> ();
		static List<Invocation> invokes = new List<Invocation> ();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public double at;
			public float rate;
		}

		/// <summary>
		/// Root objects that are alive and active, in the order they were made.
		/// </summary>
		public static List<GameObject> Roots ()
		{
			return objects.FindAll (go => go.transform.parent == null && go.activeInHierarchy);
		}

		public static void Reset ()
		{
			foreach (GameObject go in objects) {
				go.destroyed = true;
				go.components.ForEach (c => c.destroyed = true);
			}
			objects.Clear ();
			doomed.Clear ();
			invokes.Clear ();
			time = 0;
			quit = false;
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
			PlayerPrefs.prefs = null;
		}

		/// <summary>
		/// One frame. The host's physics runs after Start and before Update; a key is down for
		/// this frame only.
		/// </summary>
		public static void Frame (Action physics = null, KeyCode? key = null)
		{
			time += Step * Time.timeScale;
			Input.down = key;
			List<MonoBehaviour> live = new List<MonoBehaviour> ();
			foreach (GameObject go in objects.ToArray ())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour)
							live.Add ((MonoBehaviour)c);
			foreach (MonoBehaviour b in live)
				if (!b.started && Running (b)) {
					b.started = true;
					Call (b, "Start");
				}
			if (physics != null)
				physics ();
			foreach (MonoBehaviour b in live)
				if (b.started && Running (b))
					Call (b, "Update");
			for (Invocation next = Due (); next != null; next = Due ()) {
				if (next.rate > 0)
					next.at += next.rate;
				else
					invokes.Remove (next);
				Call (next.target, next.method);
			}
			Input.down = null;
			Object[] list = doomed.ToArray ();
			doomed.Clear ();
			foreach (Object o in list)
				Kill (o);
		}

		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round (seconds / Step); i > 0 && !quit; i--)
				Frame ();
		}

		static bool Running (MonoBehaviour b)
		{
			return b && b.enabled && b.gameObject.activeInHierarchy;
		}

		static Invocation Due ()
		{
			Invocation next = null;
			invokes.RemoveAll (i => !i.target);
			foreach (Invocation i in invokes)
				if (i.at <= time + 1e-6 && (next == null || i.at < next.at))
					next = i;
			return next;
		}

		internal static void Schedule (MonoBehaviour target, string method, float delay, float rate)
		{
			invokes.Add (new Invocation { target = target, method = method, at = time + delay, rate = rate });
		}

		internal static void Cancel (MonoBehaviour target, string method)
		{
			invokes.RemoveAll (i => i.target == target && (method == null || i.method == method));
		}

		/// <summary>
		/// The method of that name on the type or its bases, private ones too, taking at most one
		/// argument.
		/// </summary>
		public static MethodInfo FindMethod (Type type, string name)
		{
			MethodInfo found;
			if (methods.TryGetValue ((type, name), out found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters ().Length <= 1)
						found = m;
			return methods [(type, name)] = found;
		}

		/// <summary>
		/// Calls the method by name, with the argument if it takes one. An exception is printed and
		/// the frame goes on, as in Unity. Returns whether there was such a method.
		/// </summary>
		public static bool Call (object target, string name, object arg = null)
		{
			MethodInfo m = FindMethod (target.GetType (), name);
			if (m == null)
				return false;
			try {
				m.Invoke (target, m.GetParameters ().Length == 1 ? new[] { arg } : null);
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
			return true;
		}

		internal static void Awaken (GameObject go)
		{
			if (!go.activeInHierarchy)
				return;
			foreach (Component c in go.components.ToArray ()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.awoken) {
					b.awoken = true;
					Call (b, "Awake");
				}
			}
			foreach (Transform child in go.transform)
				Awaken (child.gameObject);
		}

		static void Kill (Object o)
		{
			if (!o)
				return;
			GameObject go = o as GameObject;
			if (go == null) {
				o.destroyed = true;
				((Component)o).gameObject.components.Remove ((Component)o);
				return;
			}
			foreach (Transform child in go.transform)
				Kill (child.gameObject);
			go.destroyed = true;
			objects.Remove (go);
			go.transform.parent = null;
			foreach (Component c in go.components) {
				c.destroyed = true;
				if (c is MonoBehaviour && ((MonoBehaviour)c).awoken)
					Call (c, "OnDestroy");
			}
		}
	}
}
