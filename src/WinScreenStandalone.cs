/*
 * Shows stars, the stored Level.Score and the best score, and queues an interstitial ad call half
 * a second later.
 */
using UnityEngine;

public class WinScreenStandalone : MonoBehaviour {
	
	public Transform[] stars;
	public tk2dTextMesh lblScore;
	public tk2dTextMesh lblBestScore;
	
	void Start() {
		Invoke("InterstitStuff",0.5f);
		stars[0].gameObject.SetActive(Level.Stars >= 1);
		stars[1].gameObject.SetActive(Level.Stars >= 2);
		stars[2].gameObject.SetActive(Level.Stars >= 3);
		
		lblScore.text = string.Format("{0}", Level.Score);
		lblScore.Commit();
		
		lblBestScore.text = string.Format("Best: {0}", Game.GetScore(Level.Number));
		lblBestScore.Commit();

		// Level 10 resets the rate counter and shows the prompt; later levels show it only while
		// the counter is zero and the player hasn't rated.
		if (Level.Number== 10 && !RateUsScreen.HasRated)
		{
			RateUsScreen.Counter = 0;
			GameObject.Find("HUD").SendMessage("ShowRateUsScreen");
		}
		else if (Level.Number>10 && !RateUsScreen.HasRated && RateUsScreen.Counter==0)
		{
			GameObject.Find("HUD").SendMessage("ShowRateUsScreen");
		}

	}
	
	void InterstitStuff()
	{
		AdsManager.InGameInterstitEvent();
	}
	
}
