// Stand-in for NGUI's UITweener: keeps its direction and a factor that the frame loop moves from
// 0 to 1 forward and back in reverse; nothing on screen changes.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public float tweenFactor;
	public string direction = "none";

	public void PlayForward ()
	{
		direction = "forward";
		enabled = true;
	}

	public void PlayReverse ()
	{
		direction = "reverse";
		enabled = true;
	}

	public void ResetToBeginning ()
	{
		tweenFactor = direction == "reverse" ? 1f : 0f;
	}

	void Update ()
	{
		float step = Time.deltaTime / duration;
		if (direction != "none")
			tweenFactor = System.Math.Clamp (tweenFactor + (direction == "forward" ? step : -step), 0f, 1f);
	}
}
