// Stand-in for UnityEngine.Time: the scale of game time; 0 freezes it.
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;

		public static float deltaTime { get { return Engine.Step * timeScale; } }
	}
}
