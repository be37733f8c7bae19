using UnityEngine;

/// <summary>
/// Base of the persistent managers. Instance finds the live T, or makes a GameObject with one.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T _instance;

	/// <summary>
	/// Set once the game is closing; Instance then gives null rather than making a new T.
	/// </summary>
	public static bool applicationIsQuitting = false;

	public static T Instance
	{
		get
		{
			if (applicationIsQuitting)
				return null;

			if (_instance == null)
			{
				_instance = (T)FindObjectOfType (typeof(T));

				if (_instance == null)
				{
					GameObject singleton = new GameObject ("(singleton) " + typeof(T));
					_instance = singleton.AddComponent<T> ();
					DontDestroyOnLoad (singleton);
				}
			}
			return _instance;
		}
	}
}
