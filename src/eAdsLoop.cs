/// <summary>
/// The points of the game where AdvertisementManager shows an ad.
/// </summary>
public enum eAdsLoop { GAMEOVER }
