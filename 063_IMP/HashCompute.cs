using System;
using System.Security.Cryptography;
using System.Text;
namespace CYRETIX.Common
{
    /// <summary>
    /// Provides an implemention of hasing alogrithims
    /// </summary>
    public class HashCompute
    {
        /// <summary>
        /// Initializes a new instance of the HashCompute class.
        /// </summary>
        public HashCompute()
        {
            m_HashProvider = new SHA256Managed();
        }

        private HashAlgorithm m_HashProvider;

        /// <summary>
        /// Generates hash of input string using specified salt.
        /// </summary>
        /// <param name="input">String to be hashed.</param>
        /// <param name="salt">Salt bytes placed in front of the input before hashing.</param>
        /// <returns>Hash of input sring.</returns>
        public string ComputeHash(string input, byte[] salt)
        {
            byte[] inputBytes = Encoding.UTF8.GetBytes(input);
            byte[] saltedBytes = new byte[salt.Length + inputBytes.Length];
            salt.CopyTo(saltedBytes, 0);
            inputBytes.CopyTo(saltedBytes, salt.Length);

            return BitConverter.ToString(m_HashProvider.ComputeHash(saltedBytes)).Replace("-", string.Empty).ToLower();
        }

        public string GetHash(string data, string salt)
        {
            byte[] saltBytes = StringToByteArray(salt);

            return ComputeHash(data, saltBytes);
        }

        private byte[] StringToByteArray(string stringToConvert)
        {
            ASCIIEncoding enc = new ASCIIEncoding();
            return enc.GetBytes(stringToConvert);
        }

        /// <summary>
        /// Verifies that hash specified by caller matches hash of data.
        /// </summary>
        /// <param name="data">Data before it was hashed.</param>
        /// <param name="hash">Expected hash for data.</param>
        /// <param name="salt">Salt used to generate the hash.</param>
        /// <returns>True if hash of message matches the expected hash.</returns>
        public bool VerifyHash(string data, string hash, string salt)
        {
            Guard.Check.ArgumentNotNullString(data, "data");
            Guard.Check.ArgumentNotNullString(hash, "hash");
            Guard.Check.ArgumentNotNullString(salt, "salt");

            byte[] saltBytes = StringToByteArray(salt);
            return VerifyHash(data, hash, saltBytes);
        }

        private bool VerifyHash(string data, string hash, byte[] salt)
        {
            // Hash the supplied message and verify matches the expected hash.
            string actualHash = ComputeHash(data, salt);

            return String.Compare(actualHash, hash, false) == 0;
        }
    }
}
