// Stand-in for Unity's PlayerPrefs: kept in a file so progress lasts between starts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// Ints, floats and strings by key, in PlayerPrefs.txt under Application.persistentDataPath.
	/// Loaded on first use; written on every Set, Delete and Save.
	/// </summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Unity keeps these values in a platform-specific store such as the registry or a plist,
		/// not in this text file.
		/// </summary>
		private const string FileName = "PlayerPrefs.txt";

		/// <summary>
		/// Int and float entries are read back from the file, but unlike Unity this class has no
		/// SetInt, GetInt, SetFloat or GetFloat.
		/// </summary>
		private static Dictionary<string, object> _values;

		internal static void Reset()
		{
			_values = null;
		}

		private static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, FileName); }
		}

		/// <summary>
		/// One entry a line: type letter (i, f, s), key and value, tab separated and escaped.
		/// </summary>
		private static Dictionary<string, object> Values
		{
			get
			{
				if (_values == null)
				{
					_values = new Dictionary<string, object>();
					string path = FilePath;
					if (File.Exists(path))
					{
						foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
						{
							string[] parts = line.Split('\t');
							if (parts.Length != 3)
							{
								continue;
							}
							string key = Unescape(parts[1]);
							string raw = Unescape(parts[2]);
							switch (parts[0])
							{
								case "i":
									_values[key] = int.Parse(raw, CultureInfo.InvariantCulture);
									break;
								case "f":
									_values[key] = float.Parse(raw, CultureInfo.InvariantCulture);
									break;
								default:
									_values[key] = raw;
									break;
							}
						}
					}
				}
				return _values;
			}
		}

		private static void Write()
		{
			string path = FilePath;
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> pair in Values)
			{
				string type;
				string raw;
				if (pair.Value is int i)
				{
					type = "i";
					raw = i.ToString(CultureInfo.InvariantCulture);
				}
				else if (pair.Value is float f)
				{
					type = "f";
					raw = f.ToString("R", CultureInfo.InvariantCulture);
				}
				else
				{
					type = "s";
					raw = (string)pair.Value;
				}
				sb.Append(type).Append('\t').Append(Escape(pair.Key)).Append('\t').Append(Escape(raw)).Append('\n');
			}
			string temp = path + ".tmp";
			File.WriteAllText(temp, sb.ToString(), new UTF8Encoding(false));
			File.Move(temp, path, true);
		}

		private static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		private static string Unescape(string s)
		{
			if (s.IndexOf('\\') < 0)
			{
				return s;
			}
			StringBuilder sb = new StringBuilder(s.Length);
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					char n = s[++i];
					sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				}
				else
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value ?? string.Empty;
			// Every SetString, DeleteKey and DeleteAll call rewrites the whole file at once,
			// whereas Unity keeps changes in memory until Save or application quit.
			Write();
		}

		public static string GetString(string key, string defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is string s ? s : defaultValue;
		}

		public static string GetString(string key)
		{
			return GetString(key, string.Empty);
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			Values.Remove(key);
			Write();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Write();
		}

		public static void Save()
		{
			Write();
		}
	}
}
