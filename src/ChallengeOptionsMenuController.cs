/*
 * Shows a completion image on the challenge menu for each achievement flagged true.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChallengeOptionsMenuController : MonoBehaviour {

	[SerializeField]
	private GameObject[] completeImageGOs;

	private void Awake(){
		// Everything is hidden first, so only true entries end up visible.
		hideAllCompleteImages ();

		foreach (KeyValuePair<string, bool> achievement in GlobalVariables.achievements) {
			if (achievement.Value) {
				switch (achievement.Key){
				// challenge_N maps to completeImageGOs[N-1], so the array needs at least five
				// entries. Other keys are ignored.
				case "challenge_1":
					completeImageGOs [0].SetActive (true);
					break;
				case "challenge_2":
					completeImageGOs [1].SetActive (true);
					break;
				case "challenge_3":
					completeImageGOs [2].SetActive (true);
					break;
				case "challenge_4":
					completeImageGOs [3].SetActive (true);
					break;
				case "challenge_5":
					completeImageGOs [4].SetActive (true);
					break;
				}
			}
		}
	}

	private void hideAllCompleteImages(){
		foreach (GameObject completeImageGO in completeImageGOs) {
			completeImageGO.SetActive (false);
		}
	}
}
