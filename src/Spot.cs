/// <summary>
/// A board position: its id, 1 to 5 in a challenge, and the card placed there.
/// </summary>
public class Spot {

	public int id;
	public Card card;
}
