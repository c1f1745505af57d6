using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Text;

// PlayerPrefs under a hashed key with the value encrypted and sealed, so that a saved value can be neither
// read nor edited as plain text; a value that was changed outside the game counts as missing.
public static class SecurityPlayerPrefs
{
	const string SECRET = "slots-security-player-prefs";
	const int NONCE = 12;
	const int TAG = 16;

	static byte[] key = SHA256.HashData(Encoding.UTF8.GetBytes(SECRET));

	static string hashKey(string name) {
		return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(SECRET + name)));
	}

	public static void SetString(string name, string value) {
		byte[] plain = Encoding.UTF8.GetBytes(value);
		byte[] data = new byte[NONCE + TAG + plain.Length];
		RandomNumberGenerator.Fill(data.AsSpan(0, NONCE));
		using (AesGcm aes = new AesGcm(key, TAG)) {
			aes.Encrypt(data.AsSpan(0, NONCE), plain, data.AsSpan(NONCE + TAG), data.AsSpan(NONCE, TAG));
		}
		PlayerPrefs.SetString(hashKey(name), Convert.ToBase64String(data));
	}

	public static string GetString(string name, string defaultValue) {
		string saved = PlayerPrefs.GetString(hashKey(name), null);
		if (saved == null) {
			return defaultValue;
		}
		try {
			byte[] data = Convert.FromBase64String(saved);
			byte[] plain = new byte[data.Length - NONCE - TAG];
			using (AesGcm aes = new AesGcm(key, TAG)) {
				aes.Decrypt(data.AsSpan(0, NONCE), data.AsSpan(NONCE + TAG), data.AsSpan(NONCE, TAG), plain);
			}
			return Encoding.UTF8.GetString(plain);
		} catch (Exception) {
			return defaultValue;
		}
	}

	public static void SetInt(string name, int value) {
		SetString(name, value.ToString());
	}

	public static int GetInt(string name, int defaultValue) {
		return int.Parse(GetString(name, defaultValue.ToString()));
	}
}
