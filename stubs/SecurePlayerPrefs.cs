// Stand-in for the SecurePlayerPrefs script, which can't be had here: the values live in memory, with no
// encryption and nothing written to disk.
using System.Collections.Generic;

public class SecurePlayerPrefs {
	private static Dictionary<string, string> values = new Dictionary<string, string>();

	public static void SetString(string key, string value){
		values[key] = value;
	}

	public static string GetString(string key){
		return values.TryGetValue(key, out string value) ? value : "";
	}
}
