using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace CYRETIX.Common
{
    public static class StringExtensions
    {
        /// <summary>
        /// Sometimes SQL Server can return non-null text that is padded with spaces to the full length of the field.
        /// This method will trim these trailing characters.
        /// </summary>
        public static string TrimEndStringToLength(this string stringToTrim, int length)
        {
            if (stringToTrim.Length > length)
            {
                return stringToTrim.Substring(0, length).TrimEnd();
            }

            return stringToTrim.TrimEnd();
        }

        /// <summary>
        /// Converts a string into a MemoryStream
        /// </summary>
        public static Stream ToStream(this string str)
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(str);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Converts a string to a byte arrays with an exact conversion to retain data
        /// </summary>
        /// <param name="stringToConvert">The string whose characters are to be converted to bytes</param>
        /// <returns>A byte array containing the bytes of the string</returns>
        public static byte[] ToBytes(this string stringToConvert)
        {
            byte[] returnValue = new byte[stringToConvert.Length * sizeof(char)];
            Buffer.BlockCopy(stringToConvert.ToCharArray(), 0, returnValue, 0, returnValue.Length);
            return returnValue;
        }

        /// <summary>
        /// <para>Removes invalid characters from any string that matches the value of the regular expression passed as a parameter</para>
        /// <para>To remove double and any remaining spaces that contains characters, set remove double blank spaces to</para>
        /// </summary>
        public static string SanitiseWithRegularExpression(this string stringToClean, string regularExpression, bool removeDoubleSpaces)
        {
            if (!removeDoubleSpaces)
            {
                return Regex.Replace(stringToClean, regularExpression, " ");
            }

            string cleanedString = Regex.Replace(stringToClean, regularExpression, " ");
            return Regex.Replace(cleanedString, @"\s+", " ");
        }

        /// <summary>
        /// Tokenises a supplied string to blocks of the size specified in the parameters. Splits only occur at spaces
        /// </summary>
        /// <returns>Array of strings</returns>
        public static string[] ToWordWrappedArray(this string stringToConvert, Int32 maxCharactersPerLine)
        {
            if (string.IsNullOrEmpty(stringToConvert))
            {
                return new string[0];
            }

            int len = stringToConvert.Length;

            if (len <= maxCharactersPerLine)
            {
                return new string[] { stringToConvert };
            }

            List<string> result = new List<string>();
            while (true)
            {
                if (string.IsNullOrEmpty(stringToConvert)) { break; }

                string blockOfCharacters = GetSanitisedBlockOfCharacters(stringToConvert, maxCharactersPerLine);
                result.Add(blockOfCharacters);
                stringToConvert = stringToConvert.Remove(0, blockOfCharacters.Length);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Splits a string into an appropriately sized block at a space
        /// </summary>
        private static string GetSanitisedBlockOfCharacters(string text, int maximumLineLength)
        {
            if (text.Length <= maximumLineLength) { return text; }

            string possibleBreakPoint = text.Substring(0, maximumLineLength);
            string appendToTextForLineLengthCheck = text.Substring(maximumLineLength, text.Length < (maximumLineLength * 2) ? (text.Length - maximumLineLength) : maximumLineLength);
            if (possibleBreakPoint.EndsWith(" ") == false || appendToTextForLineLengthCheck.StartsWith(" ") == false)
            {
                int lastSpaceLocation = possibleBreakPoint.LastIndexOf(" ", StringComparison.CurrentCulture);

                if (lastSpaceLocation < 0)
                {
                    // No space found - use maximumLineLength as break
                    return possibleBreakPoint;
                }

                possibleBreakPoint = possibleBreakPoint.Substring(0, lastSpaceLocation + 1);
            }

            return possibleBreakPoint;
        }

        /// <summary>
        /// Generates a string that contains characters which are not on the keyboard.
        /// Generates a string of random unicode characters at the specified length
        /// </summary>
        public static string GenerateRandomString(this string stringToConvert, Int32 maximumCharacters)
        {
            Int32 strlen = Math.Max(stringToConvert.Length, maximumCharacters);
            StringBuilder generatedString = new StringBuilder();
            Random r = new Random();
            for (Int32 i = 0; i < strlen; i++)
            {
                char c = System.Convert.ToChar(r.Next(1, 32));
                generatedString.Append(c);
            }
            return generatedString.ToString();
        }
    }
}
