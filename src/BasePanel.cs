using UnityEngine;

/// <summary>
/// Base of every panel that GameNavigationController opens.
/// </summary>
public class BasePanel : MonoBehaviour
{
	/// <summary>
	/// A popup opens over the panel below it; any other panel replaces it.
	/// </summary>
	public bool isPopup;
}
