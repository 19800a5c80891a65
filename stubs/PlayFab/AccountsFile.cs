// Stand-in for the PlayFab game server: its accounts and their player data, kept in a file on this machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using PlayFab.ClientModels;
using UnityEngine;

namespace PlayFab
{
	/// <summary>
	/// One account: its sign-in names (or the Facebook user it is linked to), the salted SHA-256
	/// hash of its password, its data, its best score per leaderboard, and its contest results by
	/// leaderboard name with those it has opened.
	/// </summary>
	internal class AccountRecord
	{
		public string PlayFabId;
		public string Username;
		public string Email;
		public string FacebookId;
		public string FacebookName;
		public string PasswordSalt;
		public string PasswordHash;
		public DateTime Created;
		public Dictionary<string, UserDataRecord> Data = new Dictionary<string, UserDataRecord>();
		public Dictionary<string, int> Statistics = new Dictionary<string, int>();
		public Dictionary<string, int> ContestScores = new Dictionary<string, int>();
		public List<string> OpenedContests = new List<string>();

		/// <summary>
		/// Stores a new random salt and the hash of <paramref name="password"/> with it.
		/// </summary>
		public void SetPassword(string password)
		{
			byte[] salt = RandomNumberGenerator.GetBytes(16);
			PasswordSalt = Convert.ToBase64String(salt);
			PasswordHash = _Hash(salt, password);
		}

		public bool PasswordMatches(string password)
		{
			return password != null && PasswordHash == _Hash(Convert.FromBase64String(PasswordSalt), password);
		}

		private static string _Hash(byte[] salt, string password)
		{
			byte[] passwordBytes = Encoding.UTF8.GetBytes(password);
			byte[] salted = new byte[salt.Length + passwordBytes.Length];
			Buffer.BlockCopy(salt, 0, salted, 0, salt.Length);
			Buffer.BlockCopy(passwordBytes, 0, salted, salt.Length, passwordBytes.Length);
			return Convert.ToBase64String(SHA256.HashData(salted));
		}
	}

	/// <summary>
	/// The server's accounts, read from and written to PlayFabAccounts.json beside the PlayerPrefs
	/// file (in Application.persistentDataPath), so that a later start finds them.
	/// </summary>
	internal class AccountsFile
	{
		public const string FILE_NAME = "PlayFabAccounts.json";

		public List<AccountRecord> Accounts = new List<AccountRecord>();

		private static string _FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, FILE_NAME); }
		}

		/// <summary>
		/// The accounts as the file holds them now; none when there is no file yet.
		/// </summary>
		public static AccountsFile Load()
		{
			string path = _FilePath;
			if (!File.Exists(path))
			{
				return new AccountsFile();
			}
			AccountsFile file = Newtonsoft.Json.JsonConvert.DeserializeObject<AccountsFile>(File.ReadAllText(path));
			return file ?? new AccountsFile();
		}

		public void Save()
		{
			string path = _FilePath;
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented));
		}

		public AccountRecord FindByUsername(string username)
		{
			return Accounts.Find(account => account.Username != null && string.Equals(account.Username, username, StringComparison.OrdinalIgnoreCase));
		}

		public AccountRecord FindByEmail(string email)
		{
			return Accounts.Find(account => account.Email != null && string.Equals(account.Email, email, StringComparison.OrdinalIgnoreCase));
		}

		public AccountRecord FindById(string playFabId)
		{
			return Accounts.Find(account => account.PlayFabId == playFabId);
		}

		/// <summary>
		/// A new account id: 16 hexadecimal digits not used by another account.
		/// </summary>
		public string NewPlayFabId()
		{
			string id;
			do
			{
				id = Convert.ToHexString(RandomNumberGenerator.GetBytes(8));
			}
			while (FindById(id) != null);
			return id;
		}
	}
}
