// Stand-in for the Anti-Cheat Toolkit plug-in's ObscuredPrefs: PlayerPrefs for ints that notices
// values changed behind its back. No encryption: each int is kept in PlayerPrefs under its own key,
// with a check value derived from key and value kept beside it under key + CheckSuffix. When GetInt
// finds a stored value whose check value is missing or does not match (for example after
// PlayerPrefs.SetInt(key, x)), it calls onAlterationDetected and still returns the stored value.
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	public static class ObscuredPrefs
	{
		public const string CheckSuffix = "#check";

		public static System.Action onAlterationDetected;

		public static int GetInt(string key)
		{
			if (!PlayerPrefs.HasKey(key))
			{
				return 0;
			}
			int value = PlayerPrefs.GetInt(key);
			string checkKey = key + CheckSuffix;
			if (!PlayerPrefs.HasKey(checkKey) || PlayerPrefs.GetInt(checkKey) != CheckValue(key, value))
			{
				if (onAlterationDetected != null)
				{
					onAlterationDetected();
				}
			}
			return value;
		}

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.SetInt(key, value);
			PlayerPrefs.SetInt(key + CheckSuffix, CheckValue(key, value));
		}

		public static bool HasKey(string key)
		{
			return PlayerPrefs.HasKey(key);
		}

		// FNV-1a over the key's characters, then the value: for one key, different values always
		// give different check values.
		private static int CheckValue(string key, int value)
		{
			unchecked
			{
				uint hash = 2166136261;
				foreach (char c in key)
				{
					hash = (hash ^ c) * 16777619;
				}
				hash = (hash ^ (uint)value) * 16777619;
				return (int)hash;
			}
		}
	}
}
