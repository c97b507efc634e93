/*
 * Encrypts strings to Base64 text with DES and decrypts them back, using either the class's
 * built-in key or a caller-supplied ASCII key. Each call creates a new DESCryptoServiceProvider
 * and passes the same bytes as both key and IV, so equal input under one key always gives equal
 * output. Text goes through StreamWriter and StreamReader with their default UTF-8 encoding.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CYRETIX.Common.Encryption
{
    public class DesEncryption
    {
        /// <summary>
        /// Static and internal, so every instance and any code in the same assembly share this one
        /// array. DES needs it to be exactly 8 bytes.
        /// </summary>
        internal static byte[] m_CryptoKey = Encoding.ASCII.GetBytes("CHANGEME");
        
        public string Encrypt(string originalString)
        {
            // Empty input is rejected with ArgumentNullException, the same as null.
            if (string.IsNullOrEmpty(originalString))
            {
                throw new ArgumentNullException("originalString");
            }

            var dCSP = new DESCryptoServiceProvider();
            var memStream = new MemoryStream();
            var cryStream = new CryptoStream(memStream, dCSP.CreateEncryptor(m_CryptoKey, m_CryptoKey), CryptoStreamMode.Write);
            var sWriter = new StreamWriter(cryStream);

            sWriter.Write(originalString);
            sWriter.Flush();
            // FlushFinalBlock writes the last partial block with its padding; without it the
            // ciphertext would be incomplete and could not be decrypted.
            cryStream.FlushFinalBlock();
            sWriter.Flush();

            // GetBuffer returns the whole backing array, which can be longer than the data
            // written, so only Length bytes are encoded.
            return Convert.ToBase64String(memStream.GetBuffer(), 0, (int)memStream.Length);
        }

        public string Decrypt(string cryptedString)
        {
            if (string.IsNullOrEmpty(cryptedString))
            {
                throw new ArgumentNullException("cryptedString");
            }

            var dCSP = new DESCryptoServiceProvider();
            var memStream = new MemoryStream(Convert.FromBase64String(cryptedString));
            var cryStream = new CryptoStream(memStream, dCSP.CreateDecryptor(m_CryptoKey, m_CryptoKey), CryptoStreamMode.Read);

            var sReader = new StreamReader(cryStream);
            return sReader.ReadToEnd();
        }

        public string Decrypt(string cryptoKey, string secretKey)
        {
            if (string.IsNullOrEmpty(cryptoKey))
            {
                throw new ArgumentNullException("cryptoKey");
            }

            if (string.IsNullOrEmpty(secretKey))
            {
                throw new ArgumentNullException("secretKey");
            }

            var dCSP = new DESCryptoServiceProvider();
            // The key text is ASCII-encoded and must come to 8 bytes for DES, otherwise
            // CreateDecryptor rejects it.
            var clearTextBytes = Encoding.ASCII.GetBytes(cryptoKey);
            // secretKey holds the Base64 ciphertext; a malformed value makes FromBase64String
            // throw FormatException.
            var memStream = new MemoryStream(Convert.FromBase64String(secretKey));
            var cryStream = new CryptoStream(memStream, dCSP.CreateDecryptor(clearTextBytes, clearTextBytes), CryptoStreamMode.Read);

            var sReader = new StreamReader(cryStream);
            return sReader.ReadToEnd();
        }
    }
}
