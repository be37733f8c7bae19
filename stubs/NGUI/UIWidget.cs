// Stand-in for NGUI's UIWidget: colour, alpha and size; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum AspectRatioSource { Free, BasedOnWidth, BasedOnHeight }

	public Color color = Color.white;
	public AspectRatioSource keepAspectRatio = AspectRatioSource.Free;
	public int width = 100;
	int mHeight = 100;

	public float alpha {
		get { return color.a; }
		set { color.a = System.Math.Clamp (value, 0f, 1f); }
	}

	/// <summary>
	/// Based on height, the width follows so that the aspect ratio stays.
	/// </summary>
	public int height {
		get { return mHeight; }
		set {
			if (keepAspectRatio == AspectRatioSource.BasedOnHeight && mHeight > 0)
				width = (int)System.Math.Round ((double)value * width / mHeight);
			mHeight = value;
		}
	}

	public virtual void MakePixelPerfect ()
	{
	}
}
