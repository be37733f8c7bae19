// Stand-in for the Kidoz ad SDK: it prints each call and shows no ad. It never grants a reward by
// itself: only a test's own call of Reward does.
using System;
using UnityEngine;

namespace KidozSDK
{
	public static class Kidoz
	{
		public enum BANNER_POSITION { TOP, BOTTOM }

		public enum PANEL_TYPE { TOP, BOTTOM }

		public enum HANDLE_POSITION { START, CENTER, END }

		public static event Action onRewardedEvent;

		public static void loadBanner (bool autoShow, BANNER_POSITION position)
		{
			Say ("loadBanner " + autoShow + " " + position);
		}

		public static void loadInterstitialAd (bool autoShow)
		{
			Say ("loadInterstitialAd " + autoShow);
		}

		public static void addPanelToView (PANEL_TYPE panelType, HANDLE_POSITION handlePosition)
		{
			Say ("addPanelToView " + panelType + " " + handlePosition);
		}

		public static void changePanelVisibility (bool visible)
		{
			Say ("changePanelVisibility " + visible);
		}

		public static void loadRewardedAd (bool autoShow)
		{
			Say ("loadRewardedAd " + autoShow);
		}

		public static void showBanner ()
		{
			Say ("showBanner");
		}

		public static void hideBanner ()
		{
			Say ("hideBanner");
		}

		public static void showInterstitial ()
		{
			Say ("showInterstitial");
		}

		public static void showRewardedAd ()
		{
			Say ("showRewardedAd");
		}

		/// <summary>
		/// The reward of a watched video; only a test calls it.
		/// </summary>
		internal static void Reward ()
		{
			Say ("reward");
			onRewardedEvent ();
		}

		static void Say (string call)
		{
			Debug.Log ("Kidoz: " + call);
		}
	}
}
