/// <summary>
/// Cards 1 to 7, as 0 to 6.
/// </summary>
public enum CardNumber {
	One,
	Two,
	Three,
	Four,
	Five,
	Six,
	Seven
}
