/*
 * Starts the game: it sets up ads and analytics, counts a launch, starts the intro music and loads
 * the intro scene one second later.
 */
using UnityEngine;

public class Splash : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AdsManager.InitAds();
		Game.LAUNCH_COUNT++;
		AnalyticsManager.Init();
		// Invoke finds the method by its name string, so renaming GoToNextStage breaks this call.
		Invoke("GoToNextStage",1f);

		if(!Gameconstants.HasPlayedBefore)
		{
			Gameconstants.IsSoundEnabled = true;
			Gameconstants.HasPlayedBefore =true;
		}

		SoundManager.PlayIntroSound();
		Level.isPlayingLevel = false;
	}

	private void GoToNextStage()
	{
		Loader.LoadLevel("2. Intro");
	}

	private void OnInterstitialLoaded() {
		Game.isInterstitLoaded = true;
	}


}
