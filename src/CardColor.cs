/// <summary>
/// Five card colours, 0 to 4, which Scene and the tests use as indexes.
/// </summary>
public enum CardColor {
	Blue,
	Green,
	Yellow,
	Orange,
	Red
}
