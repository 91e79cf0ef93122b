/*
 * Checks the end screen and the Play Games submissions made from it. A win shows the tries it took
 * and a loss shows maxTries. A failed score or achievement submission shows the error dialog with
 * a retry button. The retry submits once, and on success shows the success message and hides the
 * button.
 */
using System.Collections.Generic;
using Prime31;
using UnityEngine.SceneManagement;
using Xunit;

public class EndOfGameTests : GameTest {

	[Fact]
	public void theEndScreenShowsAWinWithItsTriesAndALossWithTheMaxTries(){
		// Four cards, so spot 5 stays hidden.
		GlobalVariables.numberOfCards = 4;
		GlobalVariables.maxTries = 12;
		var screen = Scene.gameOverMenu();
		Assert.False(screen.menu.gameObject.activeSelf);
		Assert.False(screen.spot5.activeSelf);
		Assert.False(screen.submitDialog.activeSelf);

		// A win after 7 tries.
		EventExtension.DispatchGlobalEvent(null, "RevealCombination", new object[] { 7 });
		Assert.True(screen.menu.gameObject.activeSelf);
		Assert.Equal("Congratulation!\nYou found the combination after", screen.message.text);
		Assert.Equal("7 tries", screen.tries.text);

		// A loss ignores the 7 tries and shows maxTries, 12.
		EventExtension.DispatchGlobalEvent(null, "GameOver", new object[0]);
		Assert.Equal("Game Over!\nYou couldn't find the combination after", screen.message.text);
		Assert.Equal("12 tries", screen.tries.text);
		screen.menu.backToMenu();
		Assert.Equal("MainMenu", SceneManager.loadedScene);
	}

	[Theory]
	[InlineData("SubmitScoreToLeaderboards", "YOUR_LEADERBOARD_ID_5CARD_3COLOR 7")]
	[InlineData("NewAchievementWasGained", "YOUR_ACHIEVEMENT_ID_CHALLENGE_2 True")]
	public void aFailedSubmissionShowsTheErrorAndItsRetrySubmitsOnceMoreToSuccess(string eventName, string received){
		List<string> answers = new List<string>();
		GPGManager.submitScoreSucceededEvent += (id, report) => answers.Add(id + " " + report["score"]);
		GPGManager.unlockAchievementSucceededEvent += (id, newlyUnlocked) => answers.Add(id + " " + newlyUnlocked);
		GPGManager.submitScoreFailedEvent += (id, error) => answers.Add("failed");
		GPGManager.unlockAchievementFailedEvent += (id, error) => answers.Add("failed");
		GlobalVariables.numberOfCards = 6;
		GlobalVariables.numberOfColors = 3;
		var screen = Scene.gameOverMenu();
		EventExtension.DispatchGlobalEvent(null, "RevealCombination", new object[] { 7 });

		EventExtension.DispatchGlobalEvent(null, eventName, new object[0]);
		EventExtension.DispatchGlobalEvent(null, eventName, new object[0]);
		Assert.Equal(new[] { "failed", "failed" }, answers);
		Assert.True(screen.submitDialog.activeSelf);
		Assert.Equal("Failed to submit. Please try again.", screen.submitMessage.text);
		Assert.Equal(ReferenceHolder.instance.errorColor, screen.submitMessage.color);
		Assert.True(screen.submitButton.gameObject.activeSelf);

		// Fixed before the retry, so that 5 cards and 3 colours, or challenge_2, now give an id
		// that succeeds; exactly one new answer arrives.
		GlobalVariables.numberOfCards = 5;
		GlobalVariables.challengeName = "challenge_2";
		screen.submitButton.onClick.Invoke();
		Assert.Equal(new[] { "failed", "failed", received }, answers);
		Assert.Equal("Submission was successful.", screen.submitMessage.text);
		Assert.Equal(ReferenceHolder.instance.successColor, screen.submitMessage.color);
		Assert.False(screen.submitButton.gameObject.activeSelf);
	}
}
