// Stand-in for UnityEngine.Collider: only whether it takes part in triggers.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}
}
