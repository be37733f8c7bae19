// Stand-in for the analytics plug-in: prints what would be sent.
using UnityEngine;

public static class GoogleAnalytics
{
	public static void LogScreenView (string screenName)
	{
		Debug.Log ("Analytics: screen " + screenName);
	}

	public static void LogEvent (string category, string action, string label, long value)
	{
		Debug.Log ("Analytics: event " + category + " / " + action + " / " + label + " / " + value);
	}
}
