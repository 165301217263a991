using System.Security.Cryptography;

namespace BRATEZA.Encryption
{
	/// <summary>
	/// The encryption of the panel link for panels 2.15 and later: a session key derived from the
	/// master key and salt the environment holds (PBKDF2), whose first bytes are the AES key and
	/// whose next bytes are the initialisation vector. No key material is held here.
	/// </summary>
	public class CEncryption_IPTI
	{
		private const int Iterations = 1000;

		/// <summary>
		/// Derives iBits bits of session key from the master key and the salt (at least 8 bytes).
		/// </summary>
		public byte[] GenerateSessionKey(int iBits, byte[] abyMasterKey, byte[] abySalt)
		{
			using (var oDerive = new Rfc2898DeriveBytes(abyMasterKey, abySalt, Iterations))
			{
				return oDerive.GetBytes(iBits / 8);
			}
		}

		/// <summary>
		/// AES-CBC encryption of the data: the key is the first iKeySize bits of the session key,
		/// the initialisation vector the iIvSize bits after it.
		/// </summary>
		public byte[] EncryptStringToBytes_Aes(byte[] abyData, byte[] abySessionKey, int iKeySize, int iIvSize)
		{
			byte[] abyKey = new byte[iKeySize / 8];
			byte[] abyIV = new byte[iIvSize / 8];
			System.Array.Copy(abySessionKey, 0, abyKey, 0, abyKey.Length);
			System.Array.Copy(abySessionKey, abyKey.Length, abyIV, 0, abyIV.Length);
			using (var oAes = Aes.Create())
			using (var oEncryptor = oAes.CreateEncryptor(abyKey, abyIV))
			{
				return oEncryptor.TransformFinalBlock(abyData, 0, abyData.Length);
			}
		}
	}
}
