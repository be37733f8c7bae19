// Stand-in for the device's share sheet: prints the text that would be shared.
using UnityEngine;

public class NativeShare
{
	public static readonly NativeShare Instance = new NativeShare ();

	public void ShareScreenshotWithText (string text)
	{
		Debug.Log ("Share: " + text);
	}
}
