/*
 * Encrypts strings with AES and returns them as Base64, and decrypts such strings back to text.
 * Encrypt writes a fresh random 16-byte IV first, then the ciphertext, and Base64-encodes the
 * whole buffer. Decrypt reads the first 16 decoded bytes back as the IV and decrypts the rest. The
 * overloads without a key use one 32-byte key, derived by PBKDF2 from the built-in passphrase and
 * salt on first use.
 */
namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
	using System;
	using System.IO;
	using System.Security.Cryptography;

	public static class AesBase64Cypher
	{
		private const int KeySize = 32;
		private const int IvSize = 16;
		private const int KeyDerivationIterationCount = 257;
		private const string BaseKey = "BASE_KEY_PLACEHOLDER";

		/// <summary>
		/// Cached default key, null until DeriveDefaultKey first runs.
		/// </summary>
		private static byte[] _key;

		#region Salt

		/// <summary>
		/// the pre-generated random salt used to derive the key
		/// </summary>
		private static readonly byte[] _salt = new byte[] { 0x53, 0x41, 0x4C, 0x54, 0x50, 0x4C, 0x41, 0x43, 0x45, 0x48, 0x4F, 0x4C, 0x44, 0x45, 0x52, 0x00 };

		#endregion

		private static byte[] DeriveDefaultKey() =>
			_key ?? (_key = new Rfc2898DeriveBytes(BaseKey, _salt) { IterationCount = KeyDerivationIterationCount }.GetBytes(KeySize));

		public static string Decrypt(string input) => Decrypt(input, DeriveDefaultKey());

		public static string Decrypt(string input, byte[] key)
		{
			using (var stream = new MemoryStream(Convert.FromBase64String(input)))
			{
				var iv = new byte[IvSize];
				// Input that decodes to fewer than 16 bytes has no complete IV and is rejected
				// before any decryption.
				if (stream.Read(iv, 0, iv.Length) != iv.Length)
				{
					throw new InvalidOperationException("Could not read IV from data");
				}

				using (var aes = Aes.Create())
                using (var cryptoStream = new CryptoStream(stream, aes.CreateDecryptor(key, iv), CryptoStreamMode.Read))
				using (var reader = new StreamReader(cryptoStream))
				{
					return reader.ReadToEnd();
				}
			}
		}

		public static string Encrypt(string input) => Encrypt(input, DeriveDefaultKey());

		public static string Encrypt(string input, byte[] key)
		{
			using (var stream = new MemoryStream())
			{
				var iv = new byte[IvSize];
				RandomNumberGenerator.Create().GetBytes(iv, 0, iv.Length);
				stream.Write(iv, 0, iv.Length);
				stream.Flush();

				using (var aes = Aes.Create())
                using (var cryptoStream = new CryptoStream(stream, aes.CreateEncryptor(key, iv), CryptoStreamMode.Write))
				using (var writer = new StreamWriter(cryptoStream))
				{
					writer.Write(input);
				}

				// This runs after the writer's using block, because disposing it writes the final
				// padded block. MemoryStream.ToArray still works after the CryptoStream has closed
				// the stream.
				return Convert.ToBase64String(stream.ToArray());
			}
		}
	}
}
