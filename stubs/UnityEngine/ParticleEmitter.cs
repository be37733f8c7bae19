// Stand-in for Unity's legacy ParticleEmitter: nothing is drawn; a burst is printed.
namespace UnityEngine
{
	public class ParticleEmitter : Component
	{
		public bool emit;

		public void Emit ()
		{
			Debug.Log ("Particles: " + gameObject.name);
		}
	}
}
