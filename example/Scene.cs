// The part of each scene around the scripts, as its scene file and the inspector would build it; the
// example and the tests both build their screens here.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder fills the inspector fields by name through Host.Create, before Awake runs as in
/// Unity. Each name must match a field of that type, or GetField returns null and the reflection
/// call throws. Each builder returns the objects that the example and tests check.
/// </summary>
public static class Scene {

	public static ReferenceHolder referenceHolder(){
		// The field names are ReferenceHolder's own sprite fields, and each sprite is named after
		// its colour, so printed output shows which sprite is used.
		return Host.Create<ReferenceHolder>("ReferenceHolder",
			"Blue", new Sprite { name = "blue" }, "Green", new Sprite { name = "green" }, "Yellow", new Sprite { name = "yellow" },
			"Orange", new Sprite { name = "orange" }, "Red", new Sprite { name = "red" });
	}

	public static (ChallengeButtonController button, GameObject messageMenu, Text message) challengeButton(){
		GameObject messageMenu = new GameObject("ChallengeMessageMenu");
		Text message = Host.Create<Text>("ChallengeMessage");
		return (Host.Create<ChallengeButtonController>("ChallengeButton", "challengeMessageMenuGO", messageMenu, "messageText", message), messageMenu, message);
	}

	public static GameObject[] challengeOptionsMenu(){
		// Complete1 to Complete5 in order, so index i marks challenge i+1: challenge_2 is at index
		// 1.
		GameObject[] completeImages = Enumerable.Range(1, 5).Select(i => new GameObject("Complete" + i)).ToArray();
		Host.Create<ChallengeOptionsMenuController>("ChallengeOptionsMenu", "completeImageGOs", completeImages);
		return completeImages;
	}

	public static (ChooseCardMenuController menu, GameObject numberPanel, Image colorImage, ChooseColorSpotController[] colorSpots) chooseCardMenu(){
		GameObject numberPanel = new GameObject("ChooseNumberPanel");
		// One object per CardColor value 0 to 4, named after it, so
		// colorSpots[(int)CardColor.Green] is the green spot.
		GameObject[] colors = Enumerable.Range(0, 5).Select(i => new GameObject(((CardColor)i).ToString())).ToArray();
		Image colorImage = Host.Create<Image>("ChooseNumberPanelColor");
		// The menu is created before the spots, because each spot's chCardCtrl field needs it.
		ChooseCardMenuController menu = Host.Create<ChooseCardMenuController>("ChooseCardMenu", "chooseNumberPanel", numberPanel,
			"colorGOs", colors, "chooseNumberPanel_colorImages", new Image[] { colorImage });
		// The colour objects are active, so Host.Add runs each spot's Awake and OnEnable at once,
		// after its cardColor and chCardCtrl are set.
		ChooseColorSpotController[] colorSpots = colors.Select((color, i) => Host.Add<ChooseColorSpotController>(color, "cardColor", (CardColor)i, "chCardCtrl", menu)).ToArray();
		return (menu, numberPanel, colorImage, colorSpots);
	}

	public static (GameOverMenuController menu, GameObject spot5, Text message, Text tries, GameObject submitDialog, Text submitMessage, Button submitButton) gameOverMenu(){
		GameObject spot5 = new GameObject("Spot5");
		Text message = Host.Create<Text>("Message");
		Text tries = Host.Create<Text>("Tries");
		GameObject submitDialog = new GameObject("SubmitDialog");
		Text submitMessage = Host.Create<Text>("SubmitMessage");
		Button submitButton = Host.Create<Button>("SubmitButton");
		GameOverMenuController menu = Host.Create<GameOverMenuController>("GameOverMenu", "spot5", spot5, "messageText", message, "triesText", tries,
			"submitDialogGO", submitDialog, "submitMessageText", submitMessage, "submitButton", submitButton);
		return (menu, spot5, message, tries, submitDialog, submitMessage, submitButton);
	}
}
