/*
 * Converts strings to Base64 DES ciphertext and back. The key is either the fixed key field or the
 * first eight characters of a client id, and in both cases the same eight bytes serve as key and
 * IV. A value must therefore be decrypted with the same key source that encrypted it. Encrypt
 * writes the text through a StreamWriter into a CryptoStream over a MemoryStream, and Decrypt
 * reads it back through a StreamReader.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    public static class EmailDesEncryption
    {
        /// <summary>
        /// The key must stay exactly eight ASCII bytes, because DES requires an 8-byte key and the
        /// same bytes are passed as the IV.
        /// </summary>
        internal static byte[] m_CryptoKey = Encoding.ASCII.GetBytes("CHANGEME");

        public static string Encrypt(string originalString)
        {
            // An empty string is rejected with ArgumentNullException as well, so an empty value
            // cannot be round-tripped.
            if (string.IsNullOrEmpty(originalString))
            {
                throw new ArgumentNullException(nameof(originalString));
            }

            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateEncryptor(m_CryptoKey, m_CryptoKey), CryptoStreamMode.Write);
            StreamWriter writer = new StreamWriter(cryptoStream);
            writer.Write(originalString);
            writer.Flush();
            // FlushFinalBlock pads and writes the last block; without it the final partial block
            // would be missing. For example, "abc" is 3 bytes padded to one 8-byte block, which
            // gives 12 Base64 characters.
            cryptoStream.FlushFinalBlock();
            writer.Flush();
            // GetBuffer can be longer than the data written, so Length bounds the bytes that are
            // encoded.
            return Convert.ToBase64String(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
        }

        public static string Encrypt(string originalString, string clientId)
        {
            if (string.IsNullOrEmpty(originalString))
            {
                throw new ArgumentNullException(nameof(originalString));
            }

            if (string.IsNullOrEmpty(clientId))
            {
                throw new ArgumentNullException(nameof(clientId));
            }

            // A clientId shorter than eight characters throws ArgumentOutOfRangeException. Ids
            // sharing the same first eight characters produce the same key.
            string left = clientId.Substring(0, 8);
            byte[] rgbKey = Encoding.ASCII.GetBytes(left);
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateEncryptor(rgbKey, rgbKey), CryptoStreamMode.Write);
            StreamWriter writer = new StreamWriter(cryptoStream);
            writer.Write(originalString);
            writer.Flush();
            cryptoStream.FlushFinalBlock();
            writer.Flush();
            return Convert.ToBase64String(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
        }

        public static string Decrypt(string cryptedString)
        {
            if (string.IsNullOrEmpty(cryptedString))
            {
                throw new ArgumentNullException(nameof(cryptedString));
            }

            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            // Input that is not valid Base64 throws FormatException here, before any decryption.
            MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(cryptedString));
            CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateDecryptor(m_CryptoKey, m_CryptoKey), CryptoStreamMode.Read);
            StreamReader reader = new StreamReader(cryptoStream);
            return reader.ReadToEnd();
        }

        public static string Decrypt(string cryptedString, string clientId)
        {
            if (string.IsNullOrEmpty(cryptedString))
            {
                throw new ArgumentNullException(nameof(cryptedString));
            }

            // A null clientId fails at Substring with NullReferenceException, and fewer than eight
            // characters throws ArgumentOutOfRangeException.
            string left = clientId.Substring(0, 8);
            byte[] rgbKey = Encoding.ASCII.GetBytes(left);
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(cryptedString));
            CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateDecryptor(rgbKey, rgbKey), CryptoStreamMode.Read);
            StreamReader reader = new StreamReader(cryptoStream);
            return reader.ReadToEnd();
        }
    }
}
