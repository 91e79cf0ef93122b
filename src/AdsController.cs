/*
 * Shows a rewarded video ad when the scene starts, then adds to the player's credit based on the
 * result and saves it. A button handler returns to the main menu.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AdsController : MonoBehaviour {

	void Start () {
		ShowRewardedAd ();
	}

	public void ShowRewardedAd()
	{
		// If the placement is not ready, nothing is shown and nothing here retries.
		if (Advertisement.IsReady ("rewardedVideo")) {
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show ("rewardedVideo", options);
		}
	}

	private void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log("The ad was successfully shown.");
			// Finished adds 15 and Skipped adds 5. Failed adds nothing, but the credit is still
			// saved below.
			GlobalVariables.playerCredit += 15;
			break;
		case ShowResult.Skipped:
			Debug.Log("The ad was skipped before reaching the end.");
			GlobalVariables.playerCredit += 5;
			break;
		case ShowResult.Failed:
			Debug.LogError("The ad failed to be shown.");
			break;
		}

		SecurePlayerPrefs.SetString ("playerCredit", GlobalVariables.playerCredit.ToString ());
	}

	public void backToMenu(){
		SceneManager.LoadScene ("MainMenu");

	}
}
