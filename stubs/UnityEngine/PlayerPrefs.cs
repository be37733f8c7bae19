// Stand-in for UnityEngine.PlayerPrefs: kept in a file beside the program, so that they last from
// one start to the next.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine (System.AppContext.BaseDirectory, "PlayerPrefs.txt");
		internal static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs {
			get {
				if (prefs == null)
					prefs = File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split ('\t')).ToDictionary (p => p [0], p => p [1]) : new Dictionary<string, string> ();
				return prefs;
			}
		}

		/// <summary>
		/// Every set and delete writes the file at once, unlike Unity, which saves at quit or on
		/// PlayerPrefs.Save.
		/// </summary>
		static void Save ()
		{
			File.WriteAllLines (file, Prefs.Select (p => p.Key + "\t" + p.Value));
		}

		public static string GetString (string key, string defaultValue = "")
		{
			string value;
			return Prefs.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			Prefs [key] = value;
			Save ();
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			return int.Parse (GetString (key, defaultValue.ToString ()));
		}

		public static void SetInt (string key, int value)
		{
			SetString (key, value.ToString ());
		}

		public static void DeleteKey (string key)
		{
			Prefs.Remove (key);
			Save ();
		}

		public static void DeleteAll ()
		{
			Prefs.Clear ();
			Save ();
		}
	}
}
