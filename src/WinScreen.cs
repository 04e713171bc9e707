/*
 * Shows the result of a finished level: it lights one to three star objects from Level.Stars,
 * computes a score from stars and time taken, stores it and unlocks the next level through Game,
 * then shows the saved best. Its button handlers open the platform leaderboard or achievements, a
 * store page, or an Android share sheet.
 */
using UnityEngine;

public class WinScreen : MonoBehaviour {

	public Transform[] stars;
	public tk2dTextMesh lblScore;
	public tk2dTextMesh lblBestScore;

	private static int InterstitialCounter;

	void Start() {
		// The counter is static, so it carries across screens and cycles 1, 2, 0.
		InterstitialCounter++;
		if (InterstitialCounter == 3) InterstitialCounter = 0;

		stars[0].gameObject.SetActive(Level.Stars >= 1);
		stars[1].gameObject.SetActive(Level.Stars >= 2);
		stars[2].gameObject.SetActive(Level.Stars >= 3);

		// Fewer stars or more time lowers the score, which never falls below 1000. With 2 stars
		// and a time of 30: (2+1)*5000/30 = 500, giving 1500.
		int timeScore = 1000 + (Mathf.FloorToInt((Level.Stars + 1) * 5000 / Level.timeTaken));
		Level.Score = timeScore;
		lblScore.text = string.Format("{0}", timeScore);
		lblScore.Commit();

		Game.UnlockLevel(Level.Number + 1);
		Game.SetScore(Level.Number, timeScore, Level.Stars);

		// The best score is read after SetScore, so any update that call makes is shown.
		lblBestScore.text = string.Format("Best: {0}", Game.GetScore(Level.Number));
		lblBestScore.Commit();
	}

	void Update() {}

	void OnLeaderboardClicked() {
		if (Social.localUser.authenticated) {
			Social.ShowLeaderboardUI();
		} else {
			// The callback ignores success and opens the UI whether or not sign-in worked.
			Social.localUser.Authenticate(success => {
				Social.ShowLeaderboardUI();
			});
		}
	}

	void OnAchievementClicked() {
		if (Social.localUser.authenticated) {
			Social.ShowAchievementsUI();
		} else {
			Social.localUser.Authenticate(success => {
				Social.ShowAchievementsUI();
			});
		}
	}

	void OnRateUsClicked() {
		Application.OpenURL("market://details?id=com.peltavia.godriver");
		RateUsScreen.HasRated = true;
	}

	void OnShareClicked() {
		
		// Builds an ACTION_SEND text intent and starts it from Unity's current activity; this
		// works only on Android.
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction",intentClass.GetStatic<AndroidJavaObject>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType","text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<AndroidJavaObject>("EXTRA_TEXT"), "Chk this cool 3d car game at: https://play.google.com/store/apps/details?id=com.peltavia.godriver");
			
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		
		currentActivity.Call("startActivity", intentObject);
	}

	void OnMoreGamesClicked() {
		Application.OpenURL("market://search?q=pub:Sample+Publisher");
	}

}
