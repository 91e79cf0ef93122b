/*
 * Game-wide state in static fields: credit, the current challenge, its combination and tries,
 * achievements, and board size.
 */
using System.Collections.Generic;

public class GlobalVariables {

	public static int playerCredit;

	public static bool isChallenge;
	public static string challengeName;
	public static Dictionary<string, bool> achievements = new Dictionary<string, bool> ();

	public static List<Spot> combination;
	public static int maxTries;
	public static int numberOfCards = 5;
	public static int numberOfColors = 5;
}
