/*
 * Shows a challenge button only while a challenge runs. Pressing it fills a message panel with the
 * current challenge's rule and opens the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChallengeButtonController : MonoBehaviour {

	[SerializeField]
	private GameObject challengeMessageMenuGO;
	[SerializeField]
	private Text messageText;

	private void Awake(){
		// The panel stays hidden until the button is pressed.
		challengeMessageMenuGO.SetActive (false);

		// Outside a challenge, the button deactivates its own GameObject.
		if (!GlobalVariables.isChallenge) {
			gameObject.SetActive (false);
		}
	}

	public void showChallengeDescription(){

		switch (GlobalVariables.challengeName) {
		case "challenge_1":
			messageText.text = "There is only one card repeated 5 times.";
			break;
		case "challenge_2":
			messageText.text = "There is one card repeated twice and another card repeated 3 times.";
			break;
		case "challenge_3":
			messageText.text = "There are two cards repeated twice.";
			break;
		case "challenge_4":
			messageText.text = "There is only one number used but with different colors.";
			break;
		case "challenge_5":
			messageText.text = "There is only one color used but with different numbers.";
			break;
		}

		// An unmatched challenge name leaves the previous text in place, but the panel still
		// opens.
		challengeMessageMenuGO.SetActive (true);
	}

}
