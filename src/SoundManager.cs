using UnityEngine;

/// <summary>
/// Unity adds an AudioSource when this component is added, so every
/// GetComponent&lt;AudioSource&gt;() below finds the main source that plays music, clicks and
/// popups.
/// </summary>
[RequireComponent(typeof(AudioSource))]

/// <summary>
/// Sound manager for the whole game
/// </summary>
public class SoundManager : Singleton<SoundManager>
{
	/// <summary>
	/// The first loop source plays the tool and treatment sounds; the second plays the crying
	/// one-shots. StopInGameLoop silences both.
	/// </summary>
	public AudioSource 		inGameLoopAudioSource;	// AudioSource For Playing Game Loop Sounds
	public AudioSource 		inGameLoopAudioSource2;	// AudioSource For Playing Game Loop Sounds
	/// <summary>
	/// Chooses the clip Start assigns to the main source: the menu background when true, the
	/// in-game background when false.
	/// </summary>
	public bool				isMultipleSounds;
	/// <summary>
	/// Read only in Start. PlayMuteSound and PlayUnMuteSound set it together with the main source's
	/// mute flag.
	/// </summary>
	public bool 			isSound								= true;
	public AudioClip 		buttonClickSound;		// Sound When button is pressed
	public AudioClip 		lightClickSound;		// Sound When Light Switch is pressed
	public AudioClip		levelFailedSound;		// Sound when a level is failed
	public AudioClip		levelSuccessSound;		// Sound when a level is completed
	public AudioClip		popUpSound;				// Sound for a popup
	public AudioClip 		iapSuccessSound;		// Sound when iap success
	public AudioClip 		dailyBonusSound;		// Daily Bonus Sound
	public AudioClip 		pandaCryingSound;		// Sound for Panda crying
	public AudioClip 		pandaCryingSound2;		// Sound for Panda crying
	public AudioClip 		dentistGrillSound;		// Sound for Dentist Grill
	public AudioClip 		scarpingSound;			// Sound for scraping
	public AudioClip 		toothExtractingSound;	// Sound for tooth extracting
	public AudioClip 		toothReplacingSound;	// Sound for tooth replacing
	public AudioClip 		tarterRemoverSound;		// Sound for tarter remove
	public AudioClip 		germsDeathSound;		// Sound for germ death
	public AudioClip 		germsDeathSound2;		// Sound for germ death second copy
	public AudioClip 		sparklesSounds;			// Sound for sparkles
	public AudioClip 		laughSound;				// Sound panda laughing
	public AudioClip 		creamApplySound;		// Sound for apply cream
	public AudioClip 		menuBGSound;			// Background Music of the Main menu
	public AudioClip 		gameBGSound;			// Background Music of Inside Game
	public AudioClip 		showerSound;			// Shower Sound
	public AudioClip 		waterSuckerSound;		// Water Sucker Sound
	public AudioClip 		teethBrushSound;		// Teeth Brush Sound

	/// <summary>
	/// Awake for creating gameobject indestructible
	/// </summary>
	void Awake() {
		// Keeps this object and its sources alive across scene loads, so background music is not
		// cut off by a scene change.
		DontDestroyOnLoad (gameObject);
	}


	/// <summary>
	/// Unity Default Function for initialisations
	/// </summary>
	void Start ()
	{
		if (!isSound)
		{
			GetComponent<AudioSource> ().mute = true;
		}
		else
		{
			GetComponent<AudioSource> ().mute = false;
		}
		// These calls only assign the clip. The Play below starts it, so this must run first.
		if(isMultipleSounds)
		{
			PlayMenuBackgroundSound();
		}
		else
		{
			PlayBackgroundSound();
		}
		// Avoids restarting a clip that is already playing from its beginning.
		if(
			!GetComponent<AudioSource>().isPlaying
			)
		{
			GetComponent<AudioSource>().Play();
		}
	}


	/// <summary>
	/// Plays the cream apply sound.
	/// </summary>
	public void PlayCreamApplySound()
	{
		// Stops both loop sources first so the cream sound does not layer over a shower, sucker,
		// laugh or crying sound.
		StopInGameLoop();
		if(creamApplySound)
		{
			inGameLoopAudioSource.clip = creamApplySound;
			inGameLoopAudioSource.Play();
		}
	}

	//Stops in game loop sounds
	public void StopInGameLoop()
	{
		inGameLoopAudioSource.Stop();
		inGameLoopAudioSource2.Stop();
	}

	/// <summary>
	/// Plays the background sound of Panda.
	/// </summary>
	public void PlayBackgroundSound()
	{
		// Only assigns the clip. Playback does not start here. A null clip leaves the current one
		// in place.
		if(gameBGSound)
		{
			GetComponent<AudioSource>().clip = gameBGSound;
		}
	}

	/// <summary>
	/// Plays the shower sound
	/// </summary>
	public void PlayShowerSound()
	{
		// Play restarts the clip from the start even if the shower is already playing.
		if(showerSound)
		{
			inGameLoopAudioSource.GetComponent<AudioSource>().clip = showerSound;
			inGameLoopAudioSource.Play();
		}
	}

	/// <summary>
	/// Plays the sucker sound
	/// </summary>
	public void PlaySuckerSound()
	{
		if(waterSuckerSound)
		{
			inGameLoopAudioSource.GetComponent<AudioSource>().clip = waterSuckerSound;
			inGameLoopAudioSource.Play();
		}
	}
	/// <summary>
	/// Plays the background sound.
	/// </summary>
	public void PlayMenuBackgroundSound()
	{
		if(menuBGSound)
		{
			GetComponent<AudioSource>().clip = menuBGSound;
		}
	}

	/// <summary>
	/// Plays the button click sound.
	/// </summary>
	public void PlayButtonClickSound()
	{
		// PlayOneShot overlays the click on the main source without replacing the background clip.
		// It follows that source's mute flag.
		if(buttonClickSound)
		{
			GetComponent<AudioSource>().PlayOneShot(buttonClickSound);
		}
	}

	/// <summary>
	/// Plays the light click sound.
	/// </summary>
	public void PlayLightClickSound()
	{
		if(lightClickSound)
		{
			GetComponent<AudioSource>().PlayOneShot(lightClickSound);
		}
	}

	/// <summary>
	/// Plays the panda crying sound.
	/// </summary>
	public void PlayPandaCryingSound()
	{
		// Crying goes to the second loop source so it does not take the first source's clip. Each
		// call adds another overlapping instance.
		if(pandaCryingSound)
		{
			inGameLoopAudioSource2.GetComponent<AudioSource>().PlayOneShot(pandaCryingSound);
		}
	}

	/// <summary>
	/// Plays the panda crying sound 2.
	/// </summary>
	public void PlayPandaCryingSound2()
	{
		if(pandaCryingSound2)
		{
			inGameLoopAudioSource2.GetComponent<AudioSource>().PlayOneShot(pandaCryingSound2);
		}
	}

	/// <summary>
	/// Plays the teeth brush sound.
	/// </summary>
	public void PlayTeethBrushSound()
	{
		// Plays only when the first loop source reports it is not playing. This keeps the brush
		// out while a clip such as the shower or laugh is running.
		if(!inGameLoopAudioSource.GetComponent<AudioSource>().isPlaying)
		{
			inGameLoopAudioSource.GetComponent<AudioSource>().PlayOneShot(teethBrushSound);
		}
	}

	/// <summary>
	/// Plays the dentist grill sound.
	/// </summary>
	public void PlayDentistGrillSound()
	{
		// One-shots overlap, so quick repeated calls stack copies of the sound.
		if(dentistGrillSound)
		{
			inGameLoopAudioSource.GetComponent<AudioSource>().PlayOneShot(dentistGrillSound);
		}
	}

	/// <summary>
	/// Plays the dentist scarping sound.
	/// </summary>
	public void PlayDentistScarpingSound()
	{
		if(scarpingSound)
		{
			inGameLoopAudioSource.GetComponent<AudioSource>().PlayOneShot(scarpingSound);
		}
	}

	/// <summary>
	/// Plays the tooth extracting sound.
	/// </summary>
	public void PlayToothExtractingSound()
	{
		if(toothExtractingSound)
		{
			inGameLoopAudioSource.GetComponent<AudioSource>().PlayOneShot(toothExtractingSound);
		}
	}

	/// <summary>
	/// Plays the tooth replacing sound.
	/// </summary>
	public void PlayToothReplacingSound()
	{
		if(toothReplacingSound)
		{
			inGameLoopAudioSource.GetComponent<AudioSource>().PlayOneShot(toothReplacingSound);
		}
	}

	/// <summary>
	/// Plays the tarter remover sound.
	/// </summary>
	public void PlaytarterRemoverSound()
	{
		if(tarterRemoverSound)
		{
			inGameLoopAudioSource.GetComponent<AudioSource>().PlayOneShot(tarterRemoverSound);
		}
	}

	/// <summary>
	/// Plays the germs death sound.
	/// </summary>
	public void PlayGermsDeathSound()
	{
		if(germsDeathSound)
		{
			inGameLoopAudioSource.GetComponent<AudioSource>().PlayOneShot(germsDeathSound);
		}
	}

	/// <summary>
	/// Plays the germs death sound 2.
	/// </summary>
	public void PlayGermsDeathSound2()
	{
		if(germsDeathSound2)
		{
			inGameLoopAudioSource.GetComponent<AudioSource>().PlayOneShot(germsDeathSound2);
		}
	}

	/// <summary>
	/// Plays the laugh sound.
	/// </summary>
	public void PlayLaughSound()
	{
		if(laughSound)
		{
			// The laugh is assigned as the clip rather than played as a one-shot, so
			// StopInGameLoop can cut it short.
			inGameLoopAudioSource.GetComponent<AudioSource>().clip = laughSound;
			inGameLoopAudioSource.GetComponent<AudioSource>().Play();
		}
	}


	/// <summary>
	/// Plays the sparkle sound.
	/// </summary>
	public void PlaySparkleSound()
	{
		if(sparklesSounds)
		{
			inGameLoopAudioSource.GetComponent<AudioSource>().PlayOneShot(sparklesSounds);
		}
	}

	/// <summary>
	/// Plays the level failed sound.
	/// </summary>
	public void PlayLevelFailedSound()
	{
		if(levelFailedSound)
		{
			GetComponent<AudioSource>().PlayOneShot(levelFailedSound);
		}
	}

	/// <summary>
	/// Plays the level complete sound.
	/// </summary>
	public void PlayLevelCompleteSound()
	{
		if(levelSuccessSound)
		{
			GetComponent<AudioSource>().PlayOneShot(levelSuccessSound);
		}
	}

	/// <summary>
	/// Plays the pop up sound.
	/// </summary>
	public void PlayPopUpSound()
	{
		if(popUpSound)
		{
			GetComponent<AudioSource>().PlayOneShot(popUpSound);
		}
	}

	/// <summary>
	/// Plays the IAP sucess sound.
	/// </summary>
	public void PlayIAPSucessSound()
	{
		if(iapSuccessSound)
		{
			GetComponent<AudioSource>().PlayOneShot(iapSuccessSound);
		}
	}

	/// <summary>
	/// Plays the daily bonus sound.
	/// </summary>
	public void PlayDailyBonusSound()
	{
		if(dailyBonusSound)
		{
			GetComponent<AudioSource>().PlayOneShot(dailyBonusSound);
		}
	}

	/// <summary>
	/// Plays the mute sound.
	/// </summary>
	public void PlayMuteSound()
	{
		// Mutes only the main source. Both loop sources keep sounding.
		isSound = false;
		GetComponent<AudioSource>().mute = true;
	}

	/// <summary>
	/// Plays the un mute sound.
	/// </summary>
	public void PlayUnMuteSound()
	{
		// Unmutes only the main source.
		isSound = true;
		GetComponent<AudioSource>().mute = false;	}
}
