// Stand-in for NGUI's UIProgressBar.
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	public float value = 1f;
}
