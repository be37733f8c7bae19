// Stand-in for UnityEngine.Rigidbody: only its gravity switch; nothing falls.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool useGravity;
	}
}
