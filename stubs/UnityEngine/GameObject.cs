// Stand-in for UnityEngine.GameObject: active state, tag, components and SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal bool active = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			// Deactivating notifies no script here, unlike Unity, which runs OnDisable.
			active = value;
			if (value)
				Engine.Awaken (this);
		}

		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c))
					return c;
			return null;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof(T));
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.OfType<T> ().ToArray ();
		}

		/// <summary>
		/// This object's components first, then its children's, depth first.
		/// </summary>
		public T[] GetComponentsInChildren<T> (bool includeInactive) where T : Component
		{
			List<T> found = new List<T> ();
			if (includeInactive || activeInHierarchy) {
				found.AddRange (GetComponents<T> ());
				foreach (Transform child in transform)
					found.AddRange (child.gameObject.GetComponentsInChildren<T> (includeInactive));
			}
			return found.ToArray ();
		}

		/// <summary>
		/// Adds the components that the type requires first; the new ones wake if this object is
		/// active.
		/// </summary>
		public Component AddComponent (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof(RequireComponent), true))
				if (GetComponent (r.type) == null)
					AddComponent (r.type);
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			Engine.Awaken (this);
			return c;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		/// <summary>
		/// Calls the method on every script of this object that has it, private ones too.
		/// </summary>
		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour)
					received |= Engine.Call (c, methodName, value);
			// Logged with Debug.Log here, while Unity reports a missing receiver with
			// Debug.LogError.
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			// Any tag gives an array, empty if nothing matches, unlike Unity, which throws for a
			// tag that is not defined.
			return Engine.objects.FindAll (go => go.tag == tag && go.activeInHierarchy).ToArray ();
		}
	}
}
