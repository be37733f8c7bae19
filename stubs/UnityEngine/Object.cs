// Stand-in for UnityEngine.Object: names, Unity's null test for destroyed objects, Destroy,
// Instantiate and FindObjectOfType.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		public static bool operator == (Object a, Object b)
		{
			if (!a || !b)
				return !a && !b;
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj)
		{
			Engine.doomed.Add (obj);
		}

		/// <summary>
		/// Does nothing here; Unity keeps the object alive across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object target)
		{
		}

		public static Object FindObjectOfType (Type type)
		{
			foreach (GameObject go in Engine.objects.ToArray ())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType (c))
							return c;
			return null;
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			return (T)FindObjectOfType (typeof(T));
		}

		/// <summary>
		/// Clones a GameObject with its children and components. References inside the tree point
		/// at the clones; the clones wake when they are active.
		/// </summary>
		public static T Instantiate<T> (T original) where T : Object
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			// Only a GameObject can be cloned here; Unity also clones a component or other asset.
			GameObject copy = Copy ((GameObject)(Object)original, null, map);
			foreach (Object o in map.Values)
				if (o is Component && !(o is Transform))
					for (Type t = o.GetType (); t != typeof(Object); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							f.SetValue (o, Mapped (f.GetValue (o), map));
			Engine.Awaken (copy);
			return (T)(Object)copy;
		}

		static GameObject Copy (GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			// Keeps the source's name, while Unity appends "(Clone)".
			GameObject go = new GameObject (source.name);
			go.tag = source.tag;
			go.active = source.active;
			go.transform.parent = parent;
			go.transform.localScale = source.transform.localScale;
			map [source] = go;
			map [source.transform] = go.transform;
			foreach (Component c in source.components)
				if (!(c is Transform)) {
					// Copies every field, private and unserialized ones too, where Unity copies
					// only serialized fields.
					Component clone = (Component)c.MemberwiseClone ();
					MonoBehaviour b = clone as MonoBehaviour;
					if (b != null)
						b.awoken = b.started = false;
					go.components.Add (clone);
					map [c] = clone;
				}
			foreach (Transform child in source.transform)
				Copy (child.gameObject, go.transform, map);
			return go;
		}

		static object Mapped (object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			Array array = value as Array;
			if (!ReferenceEquals (o, null) && map.ContainsKey (o))
				return map [o];
			if (array == null || !typeof(Object).IsAssignableFrom (array.GetType ().GetElementType ()))
				return value;
			Array copy = (Array)array.Clone ();
			for (int i = 0; i < copy.Length; i++)
				copy.SetValue (Mapped (copy.GetValue (i), map), i);
			return copy;
		}
	}
}
