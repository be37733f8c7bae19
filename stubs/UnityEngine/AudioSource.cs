// Stand-in for UnityEngine.AudioSource: nothing is heard; what would be heard is printed.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;

		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			Heard (clip);
		}

		public void Stop ()
		{
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip)
		{
			Heard (clip);
		}

		void Heard (AudioClip sound)
		{
			if (sound && !mute && AudioListener.volume > 0)
				Debug.Log ("Sound: " + sound.name);
		}
	}
}
