// Stand-in for NGUI's UIDragObject: the drag itself is the host's touch command.
using UnityEngine;

public class UIDragObject : MonoBehaviour
{
	public bool mPressed;
}
