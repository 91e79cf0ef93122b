/*
 * Checks the card chooser, driven through global events as the board drives it. A touched spot
 * opens the menu on its colour. A number button, or holding a colour, sends a SetCard event with
 * the spot and the card, and TouchEnded hides the menu. A last case pins down the dispatch order
 * by priority.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class CardChoiceTests : GameTest {

	/// <summary>
	/// Each SetCard as "spot colour number", for example "2 Yellow Seven".
	/// </summary>
	private List<string> sentCards = new List<string>();

	public CardChoiceTests(){
		// GameTest's constructor runs first and clears every listener, so this is the only SetCard
		// listener in each test.
		EventExtension.AddGlobalEventListener(null, "SetCard", e => sentCards.Add(e.GetParam(0) + " " + ((Card)e.GetParam(1)).color + " " + ((Card)e.GetParam(1)).number), 0);
	}

	[Fact]
	public void aTouchedSpotOpensTheMenuOnItsColourAndANumberButtonSendsTheCardBelowIt(){
		// Set before building, so only the first three colour spots are shown.
		GlobalVariables.numberOfColors = 3;
		var screen = Scene.chooseCardMenu();
		Assert.False(screen.menu.gameObject.activeSelf);
		Assert.Equal(new[] { true, true, true, false, false }, screen.colorSpots.Select(spot => spot.gameObject.activeSelf));

		EventExtension.DispatchGlobalEvent(null, "SpotWasTouched", new object[] { 2, (int)CardColor.Yellow });
		Assert.True(screen.menu.gameObject.activeSelf);
		Assert.True(screen.numberPanel.activeSelf);
		Assert.Same(ReferenceHolder.instance.Yellow, screen.colorImage.sprite);
		// Face value 7, sent as Seven.
		screen.menu.setCardNumber(7);
		screen.menu.setCard();
		Assert.Equal(new[] { "2 Yellow Seven" }, sentCards);

		EventExtension.DispatchGlobalEvent(null, "TouchEnded", new object[0]);
		Assert.False(screen.menu.gameObject.activeSelf);
		Assert.False(screen.numberPanel.activeSelf);
	}

	[Fact]
	public void holdingAColourForMoreThanThreeTenthsOfASecondPicksItWithNumberFour(){
		var screen = Scene.chooseCardMenu();
		EventExtension.DispatchGlobalEvent(null, "SpotWasTouched", new object[] { 4, (int)CardColor.Blue });
		ChooseColorSpotController red = screen.colorSpots[(int)CardColor.Red];

		// The first hold is only one frame long and is cut short by the exit, so nothing is sent.
		red.OnPointerEnter(new PointerEventData());
		Host.Frame(0.25f);
		red.OnPointerExit(new PointerEventData());
		Host.Frame(0.25f);
		Assert.Empty(sentCards);

		// The second hold sends nothing at enter time; after its next frame it sends the touched
		// spot 4 as Red Four, and the colour image turns red.
		red.OnPointerEnter(new PointerEventData());
		Assert.Empty(sentCards);
		Host.Frame(0.25f);
		Assert.Equal(new[] { "4 Red Four" }, sentCards);
		Assert.Same(ReferenceHolder.instance.Red, screen.colorImage.sprite);
	}

	[Fact]
	public void aDispatchCallsHigherPriorityFirstAndEqualOnesInTheOrderAdded(){
		List<string> calls = new List<string>();
		// Insertion trace: low goes in first; the first high goes in before it at index 0; the
		// second high goes in before low at index 1, so after the first high. The "Other" handler
		// is never called.
		EventExtension.AddGlobalEventListener(null, "Touched", e => calls.Add("low " + e.GetParam(0)), 1);
		EventExtension.AddGlobalEventListener(null, "Touched", e => calls.Add("first high " + e.GetParam(0)), 2);
		EventExtension.AddGlobalEventListener(null, "Touched", e => calls.Add("second high " + e.GetParam(0)), 2);
		EventExtension.AddGlobalEventListener(null, "Other", e => calls.Add("other"), 3);

		EventExtension.DispatchGlobalEvent(null, "Touched", new object[] { 9 });
		Assert.Equal(new[] { "first high 9", "second high 9", "low 9" }, calls);
	}
}
