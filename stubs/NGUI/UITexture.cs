// Stand-in for NGUI's UITexture: a widget that shows a texture, filled in part.
using UnityEngine;

public class UITexture : UIWidget
{
	public Texture mainTexture;
	float mFillAmount = 1f;

	public float fillAmount {
		get { return mFillAmount; }
		set { mFillAmount = System.Math.Clamp (value, 0f, 1f); }
	}

	/// <summary>
	/// Takes the texture's own size.
	/// </summary>
	public override void MakePixelPerfect ()
	{
		if (mainTexture) {
			width = mainTexture.width;
			height = mainTexture.height;
		}
	}
}
