using UnityEngine;
using System;
using System.Text.Json;

/// <summary>
/// PlayerPrefs for ints and for [Serializable] objects. An object is kept as one string: its type
/// name, '|', then its fields in JSON, e.g. "primaryObjData|{"stars":2,...}".
/// </summary>
public static class PlayerPrefsPlus
{
	static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

	public static void StoreData(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}

	public static void StoreData(string key, object value)
	{
		Type type = value.GetType();
		PlayerPrefs.SetString(key, type.FullName + "|" + JsonSerializer.Serialize(value, type, options));
	}

	public static int GetInt(string key)
	{
		return PlayerPrefs.GetInt(key);
	}

	/// <summary>
	/// A fresh copy of the object stored under key, or null when nothing was stored there.
	/// </summary>
	public static object GetObject(string key)
	{
		string data = PlayerPrefs.GetString(key);
		int split = data.IndexOf('|');
		if (split < 0)
		{
			return null;
		}
		return JsonSerializer.Deserialize(data.Substring(split + 1), Type.GetType(data.Substring(0, split)), options);
	}
}
