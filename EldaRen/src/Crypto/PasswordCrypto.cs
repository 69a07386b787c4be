/*
 * Encrypts and decrypts strings with AES under a key that CreateAes derives from a constant
 * passphrase and salt, so both methods always build the same key. Encryption writes the fresh
 * random IV before the cipher text and Base64-encodes both; decryption splits them apart again.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace EldaRen.Crypto
{
	/// <summary>
	/// Encrypts the passwords kept in the settings with AES, under a key built into the program.
	/// The text is Base64 of a fresh IV followed by the cipher text.
	/// </summary>
	internal static class PasswordCrypto
	{
		private const string SharedSecret = "EldaRen settings password protection";
		private static readonly byte[] Salt = Encoding.ASCII.GetBytes("EldaRen.Crypto2");

		public static string EncryptStringAES(string plainText)
		{
			using (Aes aes = CreateAes())
			using (MemoryStream output = new MemoryStream())
			{
				// The IV goes first and unencrypted, so decryption can read it back from the
				// leading block-size bytes.
				output.Write(aes.IV, 0, aes.IV.Length);
				using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
				{
					byte[] plain = Encoding.UTF8.GetBytes(plainText);
					crypto.Write(plain, 0, plain.Length);
				}
				// Read only after the CryptoStream is disposed, because disposing writes the final
				// padded block.
				return Convert.ToBase64String(output.ToArray());
			}
		}

		public static string DecryptStringAES(string cipherText)
		{
			byte[] cipher = Convert.FromBase64String(cipherText);
			using (Aes aes = CreateAes())
			{
				// BlockSize is in bits, so 128 gives a 16-byte IV.
				byte[] iv = new byte[aes.BlockSize / 8];
				Array.Copy(cipher, iv, iv.Length);
				aes.IV = iv;
				using (MemoryStream input = new MemoryStream(cipher, iv.Length, cipher.Length - iv.Length))
				using (CryptoStream crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
				using (StreamReader reader = new StreamReader(crypto, Encoding.UTF8))
				{
					return reader.ReadToEnd();
				}
			}
		}

		private static Aes CreateAes()
		{
			Aes aes = Aes.Create();
			using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(SharedSecret, Salt))
			{
				// KeySize is in bits, so the default 256 asks for 32 derived bytes.
				aes.Key = key.GetBytes(aes.KeySize / 8);
			}
			return aes;
		}
	}
}
