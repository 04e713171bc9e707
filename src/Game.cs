/*
 * Keeps progress in PlayerPrefs under per-level keys, while isInterstitLoaded is a static flag
 * that is never saved.
 */
using UnityEngine;

public class Game {

	public static bool isInterstitLoaded;

	public static int LAUNCH_COUNT
	{
		get{ return PlayerPrefs.GetInt("LAUNCH_COUNT"); }
		set{ PlayerPrefs.SetInt("LAUNCH_COUNT",value); }
	}

	public static void UnlockLevel(int level) {
		PlayerPrefs.SetInt("LEVEL_UNLOCKED_" + level,1);
	}

	public static void SetScore(int level, int score, int stars) {
		// Stored values only ever rise; unset keys read 0, so a zero score or zero stars is never
		// written.
		if (score > GetScore(level)) PlayerPrefs.SetInt("SCORE_" + level,score);
		if (stars > PlayerPrefs.GetInt("STARS_" + level)) PlayerPrefs.SetInt("STARS_" + level,stars);
	}

	public static int GetScore(int level) {
		return PlayerPrefs.GetInt("SCORE_" + level);
	}

}
