/*
 * Saves two flags in PlayerPrefs as 1 or 0, and an unset key reads as false.
 */
using UnityEngine;

public class Gameconstants {

	public static bool IsSoundEnabled
	{
		get{ return PlayerPrefs.GetInt("SOUND_ENABLED") == 1; }
		set{ PlayerPrefs.SetInt("SOUND_ENABLED",value ? 1 : 0); }
	}

	public static bool HasPlayedBefore
	{
		get{ return PlayerPrefs.GetInt("FIRST_TIME_PLAYING") == 1; }
		set{ PlayerPrefs.SetInt("FIRST_TIME_PLAYING",value ? 1 : 0); }
	}

}
