using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BRATEZA.Encryption
{
	/// <summary>
	/// The classic operator encryption: operator passwords are stored with EncryptString and read
	/// back with DecryptString, and the operator checksum is EncryptString of user name, password
	/// and authority level. The result is deterministic (the same text always gives the same
	/// cipher text), so a checksum can be compared by encrypting again. AES-256-CBC, Base64 text.
	/// </summary>
	public class CCrypt
	{
		private const string KeyPhrase = "BRATEZA.Encryption.CCrypt";

		private static readonly byte[] Salt = Encoding.ASCII.GetBytes("BRATEZA-Operator");

		private readonly byte[] m_abyKey;
		private readonly byte[] m_abyIV;

		public CCrypt()
		{
			using (var oDerive = new Rfc2898DeriveBytes(KeyPhrase, Salt, 1000))
			{
				m_abyKey = oDerive.GetBytes(32);
				m_abyIV = oDerive.GetBytes(16);
			}
		}

		public string EncryptString(string sText)
		{
			byte[] abyPlain = Encoding.UTF8.GetBytes(sText ?? string.Empty);

			using (var oAes = Aes.Create())
			using (var oEncryptor = oAes.CreateEncryptor(m_abyKey, m_abyIV))
			{
				return Convert.ToBase64String(oEncryptor.TransformFinalBlock(abyPlain, 0, abyPlain.Length));
			}
		}

		/// <summary>
		/// Gives back the text that EncryptString encrypted; a text that is no such cipher text
		/// throws a FormatException or CryptographicException.
		/// </summary>
		public string DecryptString(string sEncrypted)
		{
			if (string.IsNullOrEmpty(sEncrypted))
			{
				return string.Empty;
			}

			byte[] abyCipher = Convert.FromBase64String(sEncrypted);

			using (var oAes = Aes.Create())
			using (var oDecryptor = oAes.CreateDecryptor(m_abyKey, m_abyIV))
			{
				return Encoding.UTF8.GetString(oDecryptor.TransformFinalBlock(abyCipher, 0, abyCipher.Length));
			}
		}
	}
}
