// Stands in for Unity's PlayerPrefs: integers kept in a small text file outside the repository,
// one "key value" line each, so saved progress survives a restart of the game.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string file = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TrainGame", "PlayerPrefs.txt");
		static Dictionary<string, int> values;

		/// <summary>Where the preferences are kept; setting it reads them again from there.</summary>
		public static string Path
		{
			get { return file; }
			set { file = value; Reload(); }
		}

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
					values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split(' ')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
				return values;
			}
		}

		internal static void Reload() { values = null; }

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Values.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(file)));
			File.WriteAllLines(file, Values.Select(p => p.Key + " " + p.Value));
		}
	}
}
