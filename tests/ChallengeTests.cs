/*
 * Checks challenge setup and the two screens that read it. For each of the five challenges,
 * repeated draws must match its description and cover exactly eight distinct rows. The button must
 * show the description only during a challenge, and the options menu must mark the completed
 * challenges.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ChallengeTests : GameTest {

	[Theory]
	[InlineData(1, 4)]
	[InlineData(2, 9)]
	[InlineData(3, 10)]
	[InlineData(4, 8)]
	[InlineData(5, 11)]
	public void aChallengeSetsOneOfItsEightRowsAndEachFitsItsDescription(int challenge, int maxTries){
		// Values other than 5, so the last asserts show that setupChallenge sets both back to 5.
		GlobalVariables.numberOfCards = 4;
		GlobalVariables.numberOfColors = 3;
		ChallengesController challenges = Host.Create<ChallengesController>("Challenges");
		HashSet<string> rows = new HashSet<string>();

		// 200 random draws, enough to meet all eight rows; each draw is checked against the
		// challenge's pattern.
		for (int draw = 0; draw < 200; draw++) {
			challenges.setupChallenge(challenge);
			Assert.Equal(new[] { 1, 2, 3, 4, 5 }, GlobalVariables.combination.Select(spot => spot.id));
			List<Card> cards = GlobalVariables.combination.Select(spot => spot.card).ToList();
			string row = string.Join(" ", cards.Select(card => card.color + " " + card.number));
			// The sizes of the groups of identical cards, in ascending order; for example "1,2,2"
			// means two pairs and a single card.
			string repeats = string.Join(",", cards.GroupBy(card => (card.color, card.number)).Select(same => same.Count()).OrderBy(count => count));
			int colors = cards.Select(card => card.color).Distinct().Count();
			int numbers = cards.Select(card => card.number).Distinct().Count();
			Assert.True(challenge switch {
				1 => repeats == "5",
				2 => repeats == "2,3",
				3 => repeats == "1,2,2",
				4 => numbers == 1 && colors == 5,
				_ => colors == 1 && numbers == 5
			}, row);
			rows.Add(row);
		}

		// Exactly eight different rows over all the draws.
		Assert.Equal(8, rows.Count);
		Assert.Equal("challenge_" + challenge, GlobalVariables.challengeName);
		Assert.Equal(maxTries, GlobalVariables.maxTries);
		Assert.True(GlobalVariables.isChallenge);
		Assert.Equal(5, GlobalVariables.numberOfCards);
		Assert.Equal(5, GlobalVariables.numberOfColors);
	}

	[Fact]
	public void theChallengeButtonHidesOutsideAChallengeAndShowsItsDescriptionInOne(){
		// GameTest has reset isChallenge to false, so the button starts hidden.
		Assert.False(Scene.challengeButton().button.gameObject.activeSelf);

		GlobalVariables.isChallenge = true;
		GlobalVariables.challengeName = "challenge_4";
		var screen = Scene.challengeButton();
		Assert.True(screen.button.gameObject.activeSelf);
		Assert.False(screen.messageMenu.activeSelf);
		screen.button.showChallengeDescription();
		Assert.True(screen.messageMenu.activeSelf);
		Assert.Equal("There is only one number used but with different colors.", screen.message.text);
	}

	[Fact]
	public void eachCompletedChallengeShowsItsMark(){
		GlobalVariables.achievements["challenge_2"] = true;
		// A false entry leaves its mark hidden, just as a missing entry does.
		GlobalVariables.achievements["challenge_3"] = false;
		GlobalVariables.achievements["challenge_5"] = true;

		Assert.Equal(new[] { false, true, false, false, true }, Scene.challengeOptionsMenu().Select(mark => mark.activeSelf));
	}
}
