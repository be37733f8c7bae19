// Stand-in for UnityEngine.AudioListener: the master volume of every source.
namespace UnityEngine
{
	public static class AudioListener
	{
		public static float volume = 1f;
	}
}
