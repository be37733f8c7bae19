using UnityEngine;

/// <summary>
/// Shows the interstitial ad at the points of the game that ask for one.
/// </summary>
public class AdvertisementManager : MonoBehaviour
{
	public static AdvertisementManager Instance;

	/// <summary>
	/// Set after the first final screen of this run; it is not saved.
	/// </summary>
	public bool firstSessionPlayed;

	void Awake ()
	{
		Instance = this;
	}

	public void ShowAd (eAdsLoop adsLoop)
	{
		Singleton<GameManager>.Instance.ShowKidozAd ("INTERSTITIAL");
	}
}
