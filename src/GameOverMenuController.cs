/*
 * Runs the end-of-game panel and sends its results to Google Play Game Services. Awake registers
 * global event listeners and then hides the panel. RevealCombination or GameOver events later fill
 * in the message and show it. Score and achievement submissions report `_tries` and the current
 * challenge. Their success or failure callbacks are subscribed only while the panel is enabled,
 * and they open a dialog. On failure, the dialog's button is rewired to rerun the same submission.
 */
using Prime31;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameOverMenuController : MonoBehaviour
{
    /// <summary>
    /// Deactivated in Awake when only four cards are in play.
    /// </summary>
    [SerializeField] private GameObject spot5;
    [SerializeField] private Text messageText;
    [SerializeField] private Text triesText;
    [SerializeField] private GameObject submitDialogGO;
    [SerializeField] private Text submitMessageText;
    [SerializeField] private Button submitButton;

    /// <summary>
    /// Set only by revealCombination; submitScore reports this value as the score.
    /// </summary>
    private int _tries;
    private string _leaderboardName;

    /// <summary>
    /// Awake deactivates the object, so these Play Game Services callbacks are handled only while
    /// the panel is showing. OnDisable removes the same four handlers.
    /// </summary>
    private void OnEnable()
    {
        GPGManager.submitScoreFailedEvent += submitScoreFailedEvent;
        GPGManager.unlockAchievementFailedEvent += unlockAchievementFailedEvent;

        GPGManager.submitScoreSucceededEvent += submitScoreSucceededEvent;
        GPGManager.unlockAchievementSucceededEvent += unlockAchievementSucceededEvent;
    }

    private void OnDisable()
    {
        GPGManager.submitScoreFailedEvent -= submitScoreFailedEvent;
        GPGManager.unlockAchievementFailedEvent -= unlockAchievementFailedEvent;

        GPGManager.submitScoreSucceededEvent -= submitScoreSucceededEvent;
        GPGManager.unlockAchievementSucceededEvent -= unlockAchievementSucceededEvent;
    }

    /// <summary>
    /// The listeners are added here, not in OnEnable, so they stay registered after the object
    /// deactivates itself below. That is what lets these events reveal the hidden panel.
    /// </summary>
    private void Awake()
    {
        this.AddGlobalEventListener("RevealCombination", revealCombination, 1);
        this.AddGlobalEventListener("SubmitScoreToLeaderboards", submitScore, 2);
        this.AddGlobalEventListener("NewAchievementWasGained", submitAchievement, 2);
        this.AddGlobalEventListener("GameOver", showGameOver, 1);

        if (GlobalVariables.numberOfCards == 4)
        {
            spot5.SetActive(false);
        }
        submitDialogGO.SetActive(false);
        // Deactivating here also runs OnDisable, which removes the Play Game Services
        // subscriptions until the panel is shown.
        gameObject.SetActive(false);
    }

    private void revealCombination(IEventObject eventData)
    {
        // Parameter 0 must be a boxed int; any other type makes this cast throw.
        _tries = (int)eventData.GetParam(0);
        messageText.text = "Congratulation!\nYou found the combination after";
        triesText.text = _tries + " tries";

        gameObject.SetActive(true);
    }

    private void showGameOver(IEventObject eventData = null)
    {
        messageText.text = "Game Over!\nYou couldn't find the combination after";
        // Shows maxTries rather than `_tries`, since on this path the player used up every try.
        triesText.text = GlobalVariables.maxTries + " tries";

        gameObject.SetActive(true);
    }

    private void submitScore(IEventObject eventData = null)
    {
        // For example, 5 cards and 3 colors gives "5card3color", which selects that leaderboard's
        // ID below.
        _leaderboardName = GlobalVariables.numberOfCards + "card" + GlobalVariables.numberOfColors + "color";
        // The button is hidden while a submission is pending; it reappears only through
        // showFailingMessage.
        submitButton.gameObject.SetActive(false);

        string leaderboardID = string.Empty;
        // Any combination not listed leaves leaderboardID empty, and it is still passed to
        // submitScore.
        switch (_leaderboardName)
        {
            case "4card1color":
                leaderboardID = "YOUR_LEADERBOARD_ID_4CARD_1COLOR";
                break;
            case "4card2color":
                leaderboardID = "YOUR_LEADERBOARD_ID_4CARD_2COLOR";
                break;
            case "4card3color":
                leaderboardID = "YOUR_LEADERBOARD_ID_4CARD_3COLOR";
                break;
            case "4card4color":
                leaderboardID = "YOUR_LEADERBOARD_ID_4CARD_4COLOR";
                break;
            case "4card5color":
                leaderboardID = "YOUR_LEADERBOARD_ID_4CARD_5COLOR";
                break;
            case "5card1color":
                leaderboardID = "YOUR_LEADERBOARD_ID_5CARD_1COLOR";
                break;
            case "5card2color":
                leaderboardID = "YOUR_LEADERBOARD_ID_5CARD_2COLOR";
                break;
            case "5card3color":
                leaderboardID = "YOUR_LEADERBOARD_ID_5CARD_3COLOR";
                break;
            case "5card4color":
                leaderboardID = "YOUR_LEADERBOARD_ID_5CARD_4COLOR";
                break;
            case "5card5color":
                leaderboardID = "YOUR_LEADERBOARD_ID_5CARD_5COLOR";
                break;
        }

        PlayGameServices.submitScore(leaderboardID, _tries, string.Empty);
    }

    private void submitAchievement(IEventObject eventData = null)
    {
        submitButton.gameObject.SetActive(false);

        string achievementID = string.Empty;
        // Any challenge name not listed leaves achievementID empty before the unlock call.
        switch (GlobalVariables.challengeName)
        {
            case "challenge_1":
                achievementID = "YOUR_ACHIEVEMENT_ID_CHALLENGE_1";
                break;
            case "challenge_2":
                achievementID = "YOUR_ACHIEVEMENT_ID_CHALLENGE_2";
                break;
            case "challenge_3":
                achievementID = "YOUR_ACHIEVEMENT_ID_CHALLENGE_3";
                break;
            case "challenge_4":
                achievementID = "YOUR_ACHIEVEMENT_ID_CHALLENGE_4";
                break;
            case "challenge_5":
                achievementID = "YOUR_ACHIEVEMENT_ID_CHALLENGE_5";
                break;
        }

        PlayGameServices.unlockAchievement(achievementID, true);
    }

    private void submitScoreFailedEvent(string leaderboardId, string error)
    {
        // The id and error are ignored. The retry reruns submitScore, which rebuilds the
        // leaderboard name from the current GlobalVariables and resends `_tries`.
        showFailingMessage(() => submitScore());
    }

    private void unlockAchievementFailedEvent(string achievementId, string error)
    {
        showFailingMessage(() => submitAchievement());
    }

    private void submitScoreSucceededEvent(string leaderboardId, System.Collections.Generic.Dictionary<string, object> scoreReport)
    {
        showSuccessMessage();
    }

    private void unlockAchievementSucceededEvent(string achievementId, bool isNewlyUnlocked)
    {
        showSuccessMessage();
    }

    /// <summary>
    /// The same dialog serves both failure kinds; only the retry action passed in differs.
    /// </summary>
    private void showFailingMessage(UnityEngine.Events.UnityAction submitAction)
    {
        submitMessageText.color = ReferenceHolder.instance.errorColor;
        submitMessageText.text = "Failed to submit. Please try again.";
        // Clearing first makes the button run only the latest retry action. Without it, repeated
        // failures would stack handlers and resubmit several times per click.
        submitButton.onClick.RemoveAllListeners();
        submitButton.onClick.AddListener(submitAction);
        submitButton.gameObject.SetActive(true);
        submitDialogGO.SetActive(true);
    }

    private void showSuccessMessage()
    {
        submitMessageText.color = ReferenceHolder.instance.successColor;
        submitMessageText.text = "Submission was successful.";
        // No retry is offered after success, so the button stays hidden.
        submitButton.gameObject.SetActive(false);
        submitDialogGO.SetActive(true);
    }

    public void backToMenu()
    {
        // The scene must be named "MainMenu" and included in the build for this load to succeed.
        SceneManager.LoadScene("MainMenu");
    }
}
