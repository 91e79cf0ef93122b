// The start: does Unity's part for the scripts in src/, plays each job as the game board would drive it,
// and prints what each screen then shows.
using System;
using System.Linq;
using Prime31;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

string shown(GameObject gameObject) => gameObject.activeSelf ? "shown" : "hidden";
string card(Card c) => c.color + " " + c.number;

// Built before any screen so that ReferenceHolder.instance, set by its Awake as Host.Create adds
// it to an active GameObject, exists when the screens below use its sprites and colours.
Scene.referenceHolder();

Console.WriteLine("== 1. Challenges");
// As the tests expect, challenge 2 gives a combination of two identical cards plus three identical
// cards, named "challenge_2", with at most 9 tries; it also sets isChallenge, which the challenge
// button needs.
Host.Create<ChallengesController>("Challenges").setupChallenge(2);
Console.WriteLine($"{GlobalVariables.challengeName}, max tries {GlobalVariables.maxTries}: "
	+ string.Join(", ", GlobalVariables.combination.Select(spot => spot.id + "=" + card(spot.card))));
var challengeButton = Scene.challengeButton();
challengeButton.button.showChallengeDescription();
Console.WriteLine($"challenge button {shown(challengeButton.button.gameObject)}, description {shown(challengeButton.messageMenu)}: {challengeButton.message.text}");
// Set before the options menu is built, because its marks show the achievements as they stand when
// it is created; only Complete2 should be shown.
GlobalVariables.achievements["challenge_2"] = true;
Console.WriteLine("completed marks: " + string.Join(" ", Scene.challengeOptionsMenu().Select(mark => mark.name + " " + shown(mark))));

Console.WriteLine("== 2. Choosing a card");
// Registered before any dispatch, because DispatchGlobalEvent returns at once for a name with no
// listeners.
EventExtension.AddGlobalEventListener(null, "SetCard", e => Console.WriteLine($"SetCard received: spot {e.GetParam(0)}, card {card((Card)e.GetParam(1))}"), 0);
var chooser = Scene.chooseCardMenu();
Console.WriteLine($"menu {shown(chooser.menu.gameObject)} at start");
// The spot id comes first and the colour is passed as an int.
EventExtension.DispatchGlobalEvent(null, "SpotWasTouched", new object[] { 3, (int)CardColor.Orange });
Console.WriteLine($"spot 3 touched on orange: menu {shown(chooser.menu.gameObject)}, number panel {shown(chooser.numberPanel)} in {chooser.colorImage.sprite.name}");
// As in the tests, where 7 gives Seven, the number is the card's face value, so setCard sends spot
// 3 as Orange Six.
chooser.menu.setCardNumber(6);
chooser.menu.setCard();
Console.WriteLine("pointer held 0.5 s on green:");
chooser.colorSpots[(int)CardColor.Green].OnPointerEnter(new PointerEventData());
// Two quarter-second frames, longer than the 0.3 s hold that the tests give for picking a colour
// with number Four, so a SetCard for spot 3 as Green Four is expected.
Host.Play(0.5f);
chooser.colorSpots[(int)CardColor.Green].OnPointerExit(new PointerEventData());
EventExtension.DispatchGlobalEvent(null, "TouchEnded", new object[0]);
Console.WriteLine($"touch ended: menu {shown(chooser.menu.gameObject)}");

Console.WriteLine("== 3. Win");
GPGManager.submitScoreSucceededEvent += (id, report) => Console.WriteLine($"Play Games received score {report["score"]} for leaderboard {id}");
GPGManager.unlockAchievementSucceededEvent += (id, newlyUnlocked) => Console.WriteLine($"Play Games received achievement {id}, newly unlocked: {newlyUnlocked}");
var gameOver = Scene.gameOverMenu();
void printEndScreen() => Console.WriteLine($"end screen {shown(gameOver.menu.gameObject)}: {gameOver.message.text.Replace('\n', ' ')} {gameOver.tries.text}");
void printDialog() => Console.WriteLine($"dialog {shown(gameOver.submitDialog)}: {gameOver.submitMessage.text} ({gameOver.submitMessage.color})");
Console.WriteLine($"end screen {shown(gameOver.menu.gameObject)} at start, spot 5 {shown(gameOver.spot5)}");
// A win after 6 tries; the message holds a newline, which printEndScreen turns into a space.
EventExtension.DispatchGlobalEvent(null, "RevealCombination", new object[] { 6 });
printEndScreen();
EventExtension.DispatchGlobalEvent(null, "SubmitScoreToLeaderboards", new object[0]);
printDialog();
// challengeName is still "challenge_2" from step 1, so this goes to that challenge's achievement,
// reported as newly unlocked the first time.
EventExtension.DispatchGlobalEvent(null, "NewAchievementWasGained", new object[0]);
printDialog();

Console.WriteLine("== 4. Loss");
// A loss shows maxTries, which is 9 here from challenge 2.
EventExtension.DispatchGlobalEvent(null, "GameOver", new object[0]);
printEndScreen();
gameOver.menu.backToMenu();
Console.WriteLine("scene asked for: " + SceneManager.loadedScene);

Console.WriteLine("== 5. Ads");
Advertisement.ready = true;
Advertisement.viewerResult = ShowResult.Finished;
Console.WriteLine($"credit before: {GlobalVariables.playerCredit}");
Host.Create<AdsController>("Ads");
// Create runs only Awake and OnEnable, and Start waits for this frame; starting from 0, a finished
// ad leaves 15 credits, as the tests' 10 to 25 shows.
Host.Frame(0.25f);
Console.WriteLine($"credit after the ad was watched to the end: {GlobalVariables.playerCredit}, saved playerCredit: {SecurePlayerPrefs.GetString("playerCredit")}");

Console.WriteLine("== 6. Credit use");
Host.Create<CreditConsumptionController>("CreditConsumption");
// 480 quarter-second frames, so two full minutes, each taking one credit: 15 becomes 13.
Host.Play(120);
Console.WriteLine($"credit after two minutes of play: {GlobalVariables.playerCredit}, saved playerCredit: {SecurePlayerPrefs.GetString("playerCredit")}");
