/*
 * Clicking this object shows a rewarded video ad if one is ready, then calls player.HoiSinh when
 * the ad closes.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class OpenAds : MonoBehaviour {
	public Player player;
	void OnMouseDown(){
		if (Advertisement.isSupported &&Advertisement.IsReady()) {
			PlayerPrefs.SetInt("isRe",1);
			ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
		}
	}
	void HandleShowResult (ShowResult result)
	{
		// Skipped, Failed and Finished all lead to the same HoiSinh call.
		switch (result)
		{
		case ShowResult.Skipped:
			player.HoiSinh();
			break;
		case ShowResult.Failed:
			player.HoiSinh();
			break;
		case ShowResult.Finished:
			player.HoiSinh();
			break;
		}
	}

}
