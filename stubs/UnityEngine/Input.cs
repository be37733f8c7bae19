// Stand-in for UnityEngine.Input: a key that the host presses is down for one frame.
namespace UnityEngine
{
	public static class Input
	{
		internal static KeyCode? down;

		public static bool GetKeyDown (KeyCode key)
		{
			return down == key;
		}
	}
}
