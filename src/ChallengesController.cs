/*
 * Builds cards in five colors with numbers 0 to 6 and fixes eight five-card hands for each of five
 * challenges. On request, it picks one hand at random as the hidden combination. setupChallenge
 * writes the combination, challenge name, try limit and board size into GlobalVariables, where
 * other screens read them. Awake must have run first, because the hand lists are only filled
 * there.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChallengesController : MonoBehaviour {

	/// <summary>
	/// Each color maps to a list indexed by card number. For example, cards["red"][2] is the red
	/// card with CardNumber value 2.
	/// </summary>
	private Dictionary<string, List<Card>> cards = new Dictionary<string, List<Card>>{
		{ "blue", new List<Card>() },
		{ "green", new List<Card>() },
		{ "yellow", new List<Card>() },
		{ "orange", new List<Card>() },
		{ "red", new List<Card>() }
	};

	/// <summary>
	/// Each list holds eight five-card hands. setupChallenge indexes them with 0 to 7, so each
	/// needs at least eight entries.
	/// </summary>
	private List<List<Card>> challenge_1;
	private List<List<Card>> challenge_2;
	private List<List<Card>> challenge_3;
	private List<List<Card>> challenge_4;
	private List<List<Card>> challenge_5;

	private void Awake(){
		// Seven passes add one card per color, 35 cards in all. The casts turn 0 to 6 into
		// CardNumber values.
		for (int i = 0; i < 7; i++) {
			cards ["blue"].Add (new Card (CardColor.Blue, (CardNumber)i));
			cards ["green"].Add (new Card (CardColor.Green, (CardNumber)i));
			cards ["yellow"].Add (new Card (CardColor.Yellow, (CardNumber)i));
			cards ["orange"].Add (new Card (CardColor.Orange, (CardNumber)i));
			cards ["red"].Add (new Card (CardColor.Red, (CardNumber)i));
		}

		// Every hand here repeats a single card five times.
		challenge_1 = new List<List<Card>> (8){
			new List<Card> (5){ cards ["blue"][4], cards ["blue"][4], cards ["blue"][4], cards ["blue"][4], cards ["blue"][4] },
			new List<Card> (5){ cards ["green"][2], cards ["green"][2], cards ["green"][2], cards ["green"][2], cards ["green"][2] },
			new List<Card> (5){ cards ["green"][0], cards ["green"][0], cards ["green"][0], cards ["green"][0], cards ["green"][0] },
			new List<Card> (5){ cards ["yellow"][5], cards ["yellow"][5], cards ["yellow"][5], cards ["yellow"][5], cards ["yellow"][5] },
			new List<Card> (5){ cards ["orange"][6], cards ["orange"][6], cards ["orange"][6], cards ["orange"][6], cards ["orange"][6] },
			new List<Card> (5){ cards ["orange"][0], cards ["orange"][0], cards ["orange"][0], cards ["orange"][0], cards ["orange"][0] },
			new List<Card> (5){ cards ["red"][6], cards ["red"][6], cards ["red"][6], cards ["red"][6], cards ["red"][6] },
			new List<Card> (5){ cards ["red"][2], cards ["red"][2], cards ["red"][2], cards ["red"][2], cards ["red"][2] }
		};

		// Every hand here holds one card three times and another twice, in varying positions.
		challenge_2 = new List<List<Card>> (8){
			new List<Card> (5){ cards ["yellow"][6], cards ["yellow"][6], cards ["blue"][4], cards ["blue"][4], cards ["yellow"][6] },
			new List<Card> (5){ cards ["blue"][5], cards ["yellow"][2], cards ["blue"][5], cards ["yellow"][2], cards ["blue"][5] },
			new List<Card> (5){ cards ["blue"][3], cards ["red"][3], cards ["red"][3], cards ["red"][3], cards ["blue"][3] },
			new List<Card> (5){ cards ["green"][0], cards ["yellow"][4], cards ["green"][0], cards ["yellow"][4], cards ["yellow"][4] },
			new List<Card> (5){ cards ["red"][4], cards ["green"][5], cards ["green"][5], cards ["red"][4], cards ["red"][4] },
			new List<Card> (5){ cards ["orange"][6], cards ["red"][1], cards ["red"][1], cards ["orange"][6], cards ["orange"][6] },
			new List<Card> (5){ cards ["yellow"][1], cards ["orange"][3], cards ["yellow"][1], cards ["orange"][3], cards ["yellow"][1] },
			new List<Card> (5){ cards ["green"][2], cards ["orange"][5], cards ["orange"][5], cards ["green"][2], cards ["orange"][5] }
		};

		// Every hand here holds two different pairs plus one single card.
		challenge_3 = new List<List<Card>> (8){
			new List<Card> (5){ cards ["yellow"][6], cards ["yellow"][6], cards ["blue"][4], cards ["blue"][4], cards ["red"][1] },
			new List<Card> (5){ cards ["orange"][0], cards ["yellow"][2], cards ["blue"][5], cards ["yellow"][2], cards ["blue"][5] },
			new List<Card> (5){ cards ["blue"][3], cards ["red"][2], cards ["green"][6], cards ["red"][2], cards ["blue"][3] },
			new List<Card> (5){ cards ["green"][0], cards ["yellow"][4], cards ["green"][0], cards ["red"][4], cards ["yellow"][4] },
			new List<Card> (5){ cards ["orange"][0], cards ["green"][4], cards ["red"][5], cards ["red"][5], cards ["green"][4] },
			new List<Card> (5){ cards ["yellow"][6], cards ["red"][1], cards ["red"][1], cards ["orange"][6], cards ["orange"][6] },
			new List<Card> (5){ cards ["blue"][6], cards ["orange"][3], cards ["yellow"][1], cards ["orange"][3], cards ["yellow"][1] },
			new List<Card> (5){ cards ["green"][4], cards ["orange"][4], cards ["blue"][3], cards ["green"][4], cards ["orange"][4] }
		};

		// Every hand here uses one number across all five colors.
		challenge_4 = new List<List<Card>> (8){
			new List<Card> (5){ cards ["green"][0], cards ["blue"][0], cards ["yellow"][0], cards ["orange"][0], cards ["red"][0] },
			new List<Card> (5){ cards ["yellow"][1], cards ["green"][1], cards ["red"][1], cards ["blue"][1], cards ["orange"][1] },
			new List<Card> (5){ cards ["orange"][2], cards ["red"][2], cards ["blue"][2], cards ["green"][2], cards ["yellow"][2] },
			new List<Card> (5){ cards ["yellow"][4], cards ["red"][4], cards ["green"][4], cards ["orange"][4], cards ["blue"][4] },
			new List<Card> (5){ cards ["orange"][5], cards ["blue"][5], cards ["red"][5], cards ["yellow"][5], cards ["green"][5] },
			new List<Card> (5){ cards ["orange"][6], cards ["blue"][6], cards ["green"][6], cards ["yellow"][6], cards ["red"][6] },
			new List<Card> (5){ cards ["red"][4], cards ["yellow"][4], cards ["orange"][4], cards ["blue"][4], cards ["green"][4] },
			new List<Card> (5){ cards ["red"][2], cards ["orange"][2], cards ["yellow"][2], cards ["green"][2], cards ["blue"][2] },
		};

		// Every hand here uses one color with five different numbers.
		challenge_5 = new List<List<Card>> (8){
			new List<Card> (5){ cards ["blue"][5], cards ["blue"][2], cards ["blue"][4], cards ["blue"][0], cards ["blue"][6] },
			new List<Card> (5){ cards ["green"][1], cards ["green"][2], cards ["green"][0], cards ["green"][4], cards ["green"][3] },
			new List<Card> (5){ cards ["yellow"][0], cards ["yellow"][5], cards ["yellow"][2], cards ["yellow"][1], cards ["yellow"][3] },
			new List<Card> (5){ cards ["orange"][4], cards ["orange"][6], cards ["orange"][3], cards ["orange"][2], cards ["orange"][1] },
			new List<Card> (5){ cards ["red"][3], cards ["red"][2], cards ["red"][4], cards ["red"][5], cards ["red"][0] },
			new List<Card> (5){ cards ["red"][3], cards ["red"][6], cards ["red"][0], cards ["red"][1], cards ["red"][5] },
			new List<Card> (5){ cards ["yellow"][2], cards ["yellow"][6], cards ["yellow"][3], cards ["yellow"][4], cards ["yellow"][1] },
			new List<Card>(5){ cards ["orange"][4], cards ["orange"][0], cards ["orange"][2], cards ["orange"][3], cards ["orange"][6] },
		};
	
	}

	private void generateCombination(List<Card> cardCollection){
		// A new list replaces any earlier combination. The first five cards become spots, so a
		// shorter hand would throw.
		GlobalVariables.combination = new List<Spot> ();

		for (int i = 0; i < 5; i++) {
			Spot spot = new Spot ();
			// Spot ids are 1-based, so index 0 becomes spot 1.
			spot.id = i + 1;
			spot.card = cardCollection [i];
			GlobalVariables.combination.Add (spot);
		}
	}
		

	public void setupChallenge(int challengeNumber){

		// A challengeNumber outside 1 to 5 leaves this empty list and the old challengeName, while
		// the settings below are still applied.
		GlobalVariables.combination = new List<Spot> ();

		// The int overload of Random.Range excludes the upper bound, giving 0 to 7, one index per
		// hand.
		int random = Random.Range (0, 8);

		switch (challengeNumber) {
		// For example, challenge 2 with random 5 gives orange 6, red 1, red 1, orange 6, orange 6
		// as spots 1 to 5, with maxTries 9.
		case 1:
			generateCombination (challenge_1[random]);
			GlobalVariables.challengeName = "challenge_1";
			GlobalVariables.maxTries = 4;
			break;
		case 2:
			generateCombination (challenge_2 [random]);
			GlobalVariables.challengeName = "challenge_2";
			GlobalVariables.maxTries = 9;
			break;
		case 3:
			generateCombination (challenge_3 [random]);
			GlobalVariables.challengeName = "challenge_3";
			GlobalVariables.maxTries = 10;
			break;
		case 4:
			generateCombination (challenge_4 [random]);
			GlobalVariables.challengeName = "challenge_4";
			GlobalVariables.maxTries = 8;
			break;
		case 5:
			generateCombination (challenge_5 [random]);
			GlobalVariables.challengeName = "challenge_5";
			GlobalVariables.maxTries = 11;
			break;
		}
			
		// Challenges always use five cards and five colors. isChallenge is what
		// ChallengeButtonController checks to show its button.
		GlobalVariables.numberOfCards = 5;
		GlobalVariables.numberOfColors = 5;
		GlobalVariables.isChallenge = true;
			
	}
		
}
