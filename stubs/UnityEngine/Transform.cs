// Stand-in for UnityEngine.Transform: the parent and children of a GameObject and its scale.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		public Vector3 localScale = Vector3.one;
		Transform mParent;
		internal List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return mParent; }
			set {
				if (!ReferenceEquals (mParent, null))
					mParent.children.Remove (this);
				mParent = value;
				if (!ReferenceEquals (value, null))
					value.children.Add (this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public IEnumerator GetEnumerator ()
		{
			// Walks a snapshot, so reparenting during the loop skips no child, unlike Unity.
			return children.ToArray ().GetEnumerator ();
		}
	}
}
