/*
 * Turns a non-empty string into Base64 text by DES-encrypting it with a shared static key, and
 * turns such Base64 text back into the original string. Encrypt writes the text through a
 * StreamWriter into an encrypting CryptoStream over a MemoryStream, then Base64-encodes the bytes
 * written. Decrypt reverses that path: it Base64-decodes into a MemoryStream and reads plaintext
 * out through a decrypting CryptoStream. Both methods build their transforms from the same key
 * field, so a result of Encrypt decrypts only while that field holds the same bytes.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CYRETIX.Sequoia.Configuration.GatewaysCommon
{
    /// <summary>
    /// Provides encryption and/or decryption capability
    /// using the DES symmetric encryption algorithm.
    /// </summary>
    public static class GatewayDesEncryption
    {
        /// <summary>
        /// ASCII gives one byte per character, and DES needs an 8-byte key and IV, so a value of
        /// any other length makes CreateEncryptor and CreateDecryptor throw.
        /// </summary>
        internal static byte[] m_CryptoKey = ASCIIEncoding.ASCII.GetBytes("CHANGEME");

        /// <summary>
        /// Encrypts the given string.
        /// </summary>
        public static string Encrypt(string originalString)
        {
            // Empty input is rejected as well as null, both with ArgumentNullException.
            if (string.IsNullOrEmpty(originalString))
            {
                throw new ArgumentNullException("originalString");
            }
            DESCryptoServiceProvider cryptoProvider = 
                new DESCryptoServiceProvider();

            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream,
                cryptoProvider.CreateEncryptor(m_CryptoKey, m_CryptoKey), CryptoStreamMode.Write);
            StreamWriter writer = new StreamWriter(cryptoStream);
            writer.Write(originalString);
            writer.Flush();
            // Flush first pushes the writer's buffered characters into the crypto stream;
            // FlushFinalBlock then pads and writes the last block, without which the output would
            // lack its final bytes.
            cryptoStream.FlushFinalBlock();
            writer.Flush();
            // GetBuffer can return an array larger than the data, so only Length bytes are
            // encoded.
            return Convert.ToBase64String(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
        }

        /// <summary>
        /// Decrypts the supplied encrypted string.
        /// </summary>
        public static string Decrypt(string cryptedString)
        {
            if (string.IsNullOrEmpty(cryptedString))
            {
                throw new ArgumentNullException("cryptedString");

            }
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            // Text that is not valid Base64 throws FormatException here.
            MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(cryptedString));
            CryptoStream cryptoStream = new CryptoStream(memoryStream,
                cryptoProvider.CreateDecryptor(m_CryptoKey, m_CryptoKey), CryptoStreamMode.Read);
            StreamReader reader = new StreamReader(cryptoStream);
            // Reader and writer both use the default UTF-8 encoding, so the text round-trips; a
            // different key or damaged data usually fails on padding with a
            // CryptographicException.
            return reader.ReadToEnd();
            
        }

    }

}
