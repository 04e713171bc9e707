/*
 * Keeps one persistent audio source that plays looping intro or level music and one-shot crash
 * sounds, each only while the saved sound-enabled flag is on. Awake caches the component on the
 * "_SoundManager" object and its audio source in static fields, so the static methods work only
 * after that Awake has run.
 */
using UnityEngine;
using System.Collections;

public class SoundManager : MonoBehaviour {

	public AudioClip IntroClip1,IntroClip2,IntroClip3;
	public AudioClip GamePlay1,GamePlay2,GamePlay3;
	public AudioClip CarCrash;

	public static string currentClipName;

	static SoundManager INSTANCE;
	public static AudioSource audioSource;
	
	void Awake() {
		DontDestroyOnLoad ( this.gameObject );
		// On a first run, sound is switched on here so that Start sets the volume to 1.
		if(!Gameconstants.HasPlayedBefore) Gameconstants.IsSoundEnabled = true;

		if(INSTANCE == null) {
			INSTANCE = GameObject.Find("_SoundManager").GetComponent<SoundManager>();
			audioSource = INSTANCE.audio;
		}
		currentClipName = string.Empty;
	}

	void Start() {
		if(!Gameconstants.IsSoundEnabled) {
			audioSource.volume = 0;
		} else {
			audioSource.volume = 1;
		}
	}

	public static void FadeIn() {
		INSTANCE.StartCoroutine( FadeInVolume() );
	}
	
	static IEnumerator FadeInVolume() {
		// Each fade step waits 0.75 seconds, then 0.2 more, adds 0.1 and starts a fresh copy of
		// itself, so a fade from 0 takes about 0.95 seconds per step.
		yield return new WaitForSeconds(0.75f);
		if(audioSource.volume < 1) {
			yield return new WaitForSeconds(0.20f);
			audioSource.volume += 0.1f;
			INSTANCE.StartCoroutine( FadeInVolume() );
		}
	}

	public static void Mute() {		
		audioSource.volume = 0;
	}
	
	// toggle manual sound control
	public static void ToggleSound() {
		if( Gameconstants.IsSoundEnabled ) {
			audioSource.volume = 0;
			Gameconstants.IsSoundEnabled = false;
		} else {
			Gameconstants.IsSoundEnabled = true;
			audioSource.volume = 1;
		}
	}
	
	// what is the silent control status
	public static bool CheckSoundStatus() {
		return Gameconstants.IsSoundEnabled;
	}

	public static void PlayIntroSound()
	{
		if(Gameconstants.IsSoundEnabled)
		{
			audioSource.clip = INSTANCE.IntroClip1;
			currentClipName = audioSource.clip.name;
			audioSource.loop = true;
			audioSource.Play();
		}

	}
	public static void PlayLevelSound(int levelnum)
	{
		if(Gameconstants.IsSoundEnabled)
		{
			// Levels 0, 3 and 6 get GamePlay1, and 1 and 4 get GamePlay2. Any other remainder,
			// including the negative ones from negative levels, gets GamePlay3.
			if(levelnum%3==0){
				audioSource.clip = INSTANCE.GamePlay1;
			}
			else if(levelnum%3==1){
				audioSource.clip = INSTANCE.GamePlay2;
			}
			else{
				audioSource.clip = INSTANCE.GamePlay3;
			}
						
			currentClipName = audioSource.clip.name;
			audioSource.loop = true;
			audioSource.Play();
		}
	}

	public static void PlayCarCrashSound()
	{
		if(Gameconstants.IsSoundEnabled)
		{
			// PlayOneShot layers the crash over the looping music without replacing the clip.
			audioSource.PlayOneShot(INSTANCE.CarCrash);
		}
	}
}
