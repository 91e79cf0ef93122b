/// <summary>
/// A card's colour and number; the empty constructor leaves them at Blue and One.
/// </summary>
public class Card {

	public CardColor color;
	public CardNumber number;

	public Card(){
	}

	public Card(CardColor color, CardNumber number){
		this.color = color;
		this.number = number;
	}
}
