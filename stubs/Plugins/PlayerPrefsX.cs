// Stand-in for the PlayerPrefsX add-on: bools and arrays kept in PlayerPrefs (a bool as the int
// 1 or 0, an array as a JSON string).
using System.Text.Json;
using UnityEngine;

public class PlayerPrefsX
{
	public static bool SetBool(string name, bool value)
	{
		PlayerPrefs.SetInt(name, value ? 1 : 0);
		return true;
	}

	public static bool GetBool(string name)
	{
		return PlayerPrefs.GetInt(name) == 1;
	}

	public static bool SetIntArray(string key, int[] intArray) { return Set(key, intArray); }

	public static int[] GetIntArray(string key) { return Get<int>(key); }

	public static bool SetBoolArray(string key, bool[] boolArray) { return Set(key, boolArray); }

	public static bool[] GetBoolArray(string key) { return Get<bool>(key); }

	public static bool SetStringArray(string key, string[] stringArray) { return Set(key, stringArray); }

	public static string[] GetStringArray(string key) { return Get<string>(key); }

	static bool Set<T>(string key, T[] array)
	{
		PlayerPrefs.SetString(key, JsonSerializer.Serialize(array));
		return true;
	}

	static T[] Get<T>(string key)
	{
		string saved = PlayerPrefs.GetString(key);
		return saved == "" ? new T[0] : JsonSerializer.Deserialize<T[]>(saved);
	}
}
