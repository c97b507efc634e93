/*
 * Encrypts a secret with DES, keyed from the client ID, and returns it as Base64.
 */
namespace CYRETIX.Sequoia.EP.AzureAd
{
	using System;
	using System.IO;
	using System.Security.Cryptography;
	using System.Text;

	public class DesEncryption
	{
		public static string Encrypt(string clientId, string secretKey)
		{
			if (string.IsNullOrEmpty(clientId))
			{
				throw new ArgumentNullException("clientId");
			}

			if (string.IsNullOrEmpty(secretKey))
			{
				throw new ArgumentNullException("secretKey");
			}

			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			MemoryStream memoryStream = new MemoryStream();
			// The first eight characters give the 8-byte DES key, also used as the IV; a clientId
			// shorter than eight throws ArgumentOutOfRangeException.
			string cipherKey = clientId.Substring(0, 8);
			byte[] cipherKeyAndIv = Encoding.ASCII.GetBytes(cipherKey);
			CryptoStream cryptoStream = new CryptoStream(
				memoryStream,
				des.CreateEncryptor(cipherKeyAndIv, cipherKeyAndIv),
				CryptoStreamMode.Write);
			StreamWriter streamWriter = new StreamWriter(cryptoStream);
			streamWriter.Write(secretKey);
			streamWriter.Flush();
			cryptoStream.FlushFinalBlock();
			streamWriter.Flush();
			// GetBuffer may be longer than the data, so only Length bytes, padding included, are
			// encoded.
			return Convert.ToBase64String(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
		}
	}
}
