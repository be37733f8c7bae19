using UnityEngine;

/// <summary>
/// The shine that a finished tool gives off.
/// </summary>
public class EmitShineParticles : MonoBehaviour
{
	public static EmitShineParticles Instance;

	void Awake ()
	{
		Instance = this;
	}

	public void EmitTheParticles ()
	{
		GetComponent<ParticleEmitter> ().Emit ();
	}
}
