/// <summary>
/// Wraps Unity's PlayerPrefs so that both keys and values are stored as Base64 text of Rijndael CBC
/// encryption, using a key derived from a constant passphrase. Floats, ints and bools are written
/// as strings and parsed back after decryption, with MinValue marking a missing or unparsable
/// entry. DeleteAll and Save pass straight through. Every input to Encrypt is constant except the
/// text, so the same key always encrypts to the same stored name, which lookup relies on.
/// </summary>
public static class PlayerPrefs
{
    private const string _initVector = "YOUR_INIT_VECTOR";
    private const string _passPhrase = "YOUR_PASSPHRASE";
    /// <summary>
    /// In bits; GetBytes(_keysize / 8) asks for a 32-byte key.
    /// </summary>
    private const int _keysize = 256;

    public static void DeleteAll()
    {
        UnityEngine.PlayerPrefs.DeleteAll();
    }

    public static void DeleteKey(string key)
    {
        // The key must be encrypted exactly as it was when stored, or no entry matches.
        UnityEngine.PlayerPrefs.DeleteKey(Encrypt(key));
    }

    public static float GetFloat(string key)
    {
        var str = GetString(key);
        float value;
        if (float.TryParse(str, out value))
        {
            return value;
        }

        // Marker for a missing or unparsable value. A stored float.MinValue cannot be told apart
        // from it.
        return float.MinValue;
    }

    public static float GetFloat(string key, float defaultValue)
    {
        float value = GetFloat(key);
        // A stored value equal to float.MinValue therefore also returns defaultValue.
        if (value == float.MinValue)
        {
            return defaultValue;
        }

        return value;
    }

    public static int GetInt(string key)
    {
        var str = GetString(key);
        int value;
        if (int.TryParse(str, out value))
        {
            return value;
        }

        // Same marker scheme as GetFloat, using int.MinValue.
        return int.MinValue;
    }

    public static int GetInt(string key, int defaultValue)
    {
        int value = GetInt(key);
        if (value == int.MinValue)
        {
            return defaultValue;
        }

        return value;
    }

    public static bool GetBool(string key)
    {
        // Only a stored 1 reads as true; any other value, including the missing marker, reads as
        // false.
        return GetInt(key) == 1;
    }

    public static bool GetBool(string key, bool defaultValue)
    {
        // A missing key falls back to 1 or 0 from defaultValue before the comparison.
        return GetInt(key, defaultValue ? 1 : 0) == 1;
    }

    public static string GetString(string key)
    {
        return Decrypt(UnityEngine.PlayerPrefs.GetString(Encrypt(key)));
    }

    public static string GetString(string key, string defaultValue)
    {
        string value = UnityEngine.PlayerPrefs.GetString(Encrypt(key), defaultValue);
        // The default was never encrypted, so it is returned without decrypting.
        if (value != defaultValue)
        {
            value = Decrypt(value);
        }

        return value;
    }

    public static bool HasKey(string key)
    {
        return UnityEngine.PlayerPrefs.HasKey(Encrypt(key));
    }

    public static void Save()
    {
        UnityEngine.PlayerPrefs.Save();
    }

    public static void SetFloat(string key, float value)
    {
        // Written with ToString and read back with float.TryParse, both of which use the current
        // culture.
        SetString(key, value.ToString());
    }

    public static void SetInt(string key, int value)
    {
        SetString(key, value.ToString());
    }

    public static void SetBool(string key, bool value)
    {
        SetInt(key, value ? 1 : 0);
    }

    public static void SetString(string key, string value)
    {
        UnityEngine.PlayerPrefs.SetString(Encrypt(key), Encrypt(value));
    }

    public static string Encrypt(string plainText)
    {
        byte[] initVectorBytes = System.Text.Encoding.UTF8.GetBytes(_initVector);
        byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);

        System.Security.Cryptography.PasswordDeriveBytes password = new System.Security.Cryptography.PasswordDeriveBytes(_passPhrase, null);

        byte[] keyBytes = password.GetBytes(_keysize / 8);
        System.Security.Cryptography.RijndaelManaged symmetricKey = new System.Security.Cryptography.RijndaelManaged();
        symmetricKey.Mode = System.Security.Cryptography.CipherMode.CBC;
        System.Security.Cryptography.ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);
        System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
        System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);
        cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
        // Writes the final padded block so the memory stream holds the complete ciphertext.
        cryptoStream.FlushFinalBlock();

        byte[] cipherTextBytes = memoryStream.ToArray();
        memoryStream.Close();
        cryptoStream.Close();
        // Base64 turns the cipher bytes into text that PlayerPrefs can store as a string.
        return System.Convert.ToBase64String(cipherTextBytes);
    }

    public static string Decrypt(string cipherText)
    {
        byte[] initVectorBytes = System.Text.Encoding.ASCII.GetBytes(_initVector);
        byte[] cipherTextBytes = System.Convert.FromBase64String(cipherText);

        System.Security.Cryptography.PasswordDeriveBytes password = new System.Security.Cryptography.PasswordDeriveBytes(_passPhrase, null);

        byte[] keyBytes = password.GetBytes(_keysize / 8);
        System.Security.Cryptography.RijndaelManaged symmetricKey = new System.Security.Cryptography.RijndaelManaged();
        symmetricKey.Mode = System.Security.Cryptography.CipherMode.CBC;
        System.Security.Cryptography.ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);
        System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(cipherTextBytes);
        System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, decryptor, System.Security.Cryptography.CryptoStreamMode.Read);
        // Sized to the ciphertext length, which is never shorter than the plaintext it was padded
        // from.
        byte[] plainTextBytes = new byte[cipherTextBytes.Length];
        // One Read may return only part of the plaintext, so reading goes on to the end of the
        // stream; only decryptedByteCount bytes are decoded.
        int decryptedByteCount = cryptoStream.ReadAtLeast(plainTextBytes, plainTextBytes.Length, false);
        memoryStream.Close();
        cryptoStream.Close();

        // Only the bytes actually decrypted are decoded, which drops the unused end of the buffer.
        return System.Text.Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
    }
}
