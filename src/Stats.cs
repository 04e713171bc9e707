/*
 * Saves the running distance total in PlayerPrefs, and reads give 0 until a value is set.
 */
using UnityEngine;

public class Stats {

	public static float TotalDistance
	{
		get{ return PlayerPrefs.GetFloat("TOTAL_DISTANCE"); }
		set{ PlayerPrefs.SetFloat("TOTAL_DISTANCE",value); }
	}

}
