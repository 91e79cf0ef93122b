/*
 * Checks credit: the rewarded ad shown when its scene starts adds credit according to how it was
 * watched, and saves the new amount. While play lasts, one credit is taken after each full minute,
 * until the object is switched off.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class CreditTests : GameTest {

	[Theory]
	[InlineData(true, ShowResult.Finished, 25)]
	[InlineData(true, ShowResult.Skipped, 15)]
	[InlineData(true, ShowResult.Failed, 10)]
	[InlineData(false, ShowResult.Finished, 10)]
	public void theRewardedAdOnSceneStartGivesCreditForHowItWasWatched(bool ready, ShowResult result, int credit){
		// Worked from 10: a finished ad adds 15, a skipped one adds 5, and a failed ad or no ready
		// ad adds nothing.
		GlobalVariables.playerCredit = 10;
		Advertisement.ready = ready;
		Advertisement.viewerResult = result;
		AdsController ads = Host.Create<AdsController>("Ads");
		// One frame, so that the pending Start runs.
		Host.Frame(0.25f);

		Assert.Equal(credit, GlobalVariables.playerCredit);
		// With no ad ready nothing is saved, and the in-memory store returns "" for a missing key.
		Assert.Equal(ready ? credit.ToString() : "", SecurePlayerPrefs.GetString("playerCredit"));
		ads.backToMenu();
		Assert.Equal("MainMenu", SceneManager.loadedScene);
	}

	[Fact]
	public void oneCreditIsTakenAfterEachFullMinuteOfPlayUntilDisabled(){
		GlobalVariables.playerCredit = 10;
		CreditConsumptionController consumption = Host.Create<CreditConsumptionController>("CreditConsumption");

		// The quarter-second steps add up exactly in float: 239 frames reach 59.75 s with no loss,
		// and one more frame reaches 60 s.
		Host.Play(59.75f);
		Assert.Equal(10, GlobalVariables.playerCredit);
		Host.Play(0.25f);
		Assert.Equal(9, GlobalVariables.playerCredit);
		Assert.Equal("9", SecurePlayerPrefs.GetString("playerCredit"));
		Host.Play(60);
		Assert.Equal(8, GlobalVariables.playerCredit);

		// SetActive(false) calls OnDisable on the enabled controller, and no more credit is taken
		// after that.
		consumption.gameObject.SetActive(false);
		Host.Play(120);
		Assert.Equal(8, GlobalVariables.playerCredit);
	}
}
