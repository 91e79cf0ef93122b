/*
 * A SpotWasTouched event opens this card picker for the touched spot and color. The color and
 * number controls then fill a pending card, and setCard sends it with the spot id as a SetCard
 * event. TouchEnded closes the picker.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChooseCardMenuController : MonoBehaviour {

	private GameObject chooseCardMenuGO;

	[SerializeField]
	private GameObject chooseNumberPanel;
	[SerializeField]
	private GameObject[] colorGOs;
	[SerializeField]
	private Image[] chooseNumberPanel_colorImages;
	[SerializeField]
	private Image[] chooseNumberPanel_numberImages;

	private int _spotId;
	private Card _card = new Card ();

	private void Awake(){
		EventExtension.AddGlobalEventListener (this, "SpotWasTouched", showThisMenu, 1);
		EventExtension.AddGlobalEventListener (this, "TouchEnded", hideThisMenu, 1);

		// This must be assigned before hideThisMenu below, which deactivates it.
		chooseCardMenuGO = gameObject;

		hideExtraColors ();
		hideThisMenu ();
	}

	private void showThisMenu(IEventObject eventData){
		// Parameter 0 is the spot id, and parameter 1 is the color as an int.
		_spotId = (int)eventData.GetParam (0);

		CardColor cardColor = (CardColor)(int)eventData.GetParam (1);

		chooseCardMenuGO.SetActive (true);

		showChooseNumberPanel (cardColor);
		setCardColor (cardColor);
	}

	public void showChooseNumberPanel(CardColor cardColor){
		setupChooseNumberPanel (cardColor);
		chooseNumberPanel.SetActive (true);
	}

	private void setupChooseNumberPanel(CardColor cardColor){
		foreach (Image colorImage in chooseNumberPanel_colorImages) {
			switch (cardColor) {
			case CardColor.Blue:
				colorImage.sprite = ReferenceHolder.instance.Blue;
				break;
			case CardColor.Green:
				colorImage.sprite = ReferenceHolder.instance.Green;
				break;
			case CardColor.Yellow:
				colorImage.sprite = ReferenceHolder.instance.Yellow;
				break;
			case CardColor.Orange:
				colorImage.sprite = ReferenceHolder.instance.Orange;
				break;
			case CardColor.Red:
				colorImage.sprite = ReferenceHolder.instance.Red;
				break;
			}
		}	
	}

	public void setCardColor(CardColor cardColor){
		_card.color = cardColor;
	}

	public void setCardNumber(int number){
		// The number is 1-based, so 4 stores CardNumber value 3.
		_card.number = (CardNumber)(number - 1);
	}

	private void hideExtraColors(){
		// With numberOfColors 3, colorGOs[3] and [4] are hidden. A value of 5 or more hides
		// nothing.
		for (int i = GlobalVariables.numberOfColors; i < 5; i++) {
			colorGOs [i].SetActive (false);
		}
	}

	/// <summary>
	/// The optional parameter lets this serve both as the TouchEnded listener and as a direct call.
	/// </summary>
	public void hideThisMenu(IEventObject eventData = null){
		chooseCardMenuGO.SetActive (false);
		chooseNumberPanel.SetActive (false);
	}

	public void setCard(){
		// The spot id is the one from the latest SpotWasTouched event.
		EventExtension.DispatchGlobalEvent (this, "SetCard", new object[]{ _spotId,  _card});
	}

}
