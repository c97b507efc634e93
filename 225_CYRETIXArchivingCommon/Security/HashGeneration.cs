using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace CYRETIX.Archiving.Common.Security
{
    public class HashGeneration
    {
        /// <summary>
        /// Creates a 64 character hexadecimal SHA-256 hash of the string sent as input parameter
        /// </summary>
        /// <param name="inputToHash">String to be hashed</param>
        /// <returns>A hash string derived from the input string</returns>
        public string GenerateHash(string inputToHash)
        {
            SHA256 sha256Hash = SHA256.Create();
            byte[] bytes = Encoding.UTF8.GetBytes(inputToHash);
            byte[] hash = sha256Hash.ComputeHash(bytes);
            return GetStringFromHash(hash);
        }

        /// <summary>
        /// Returns the hex digits from the hashed values represented with 2 characters
        /// </summary>
        /// <param name="hash">Byte array emitted from hashing algorithm implementation</param>
        /// <returns>String result of hex digits from hashed array</returns>
        private string GetStringFromHash(byte[] hash)
        {
            StringBuilder builder = new StringBuilder();
            foreach (byte b in hash)
            {
                builder.Append(b.ToString("X2"));
            }
            return builder.ToString();
        }
    }
}
