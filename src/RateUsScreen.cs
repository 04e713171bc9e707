/*
 * Counter lives only in a static and HasRated lives in PlayerPrefs; a ShowRateUsScreen message
 * reveals the assigned panel.
 */
using UnityEngine;

public class RateUsScreen : MonoBehaviour {

	public static int Counter;
	public GameObject panel;

	public static bool HasRated
	{
		get{ return PlayerPrefs.GetInt("HAS_RATED") == 1; }
		set{ PlayerPrefs.SetInt("HAS_RATED",value ? 1 : 0); }
	}

	void ShowRateUsScreen() {
		panel.SetActive(true);
	}

}
