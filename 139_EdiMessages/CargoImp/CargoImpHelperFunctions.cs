using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{  
    /// <summary>
    /// Class containing helper functions. Not for general consumption!
    /// </summary>   
    [Serializable()]
    internal static class CargoImpHelperFunctions
    {
        /// <summary>
        /// Parses the number of pieces if it exists.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="startPosition">The start position.</param>
        internal static string ParsePieces(string segment, int startPosition)
        {
            StringBuilder outputString = new StringBuilder();

            Regex regex = new Regex("[0-9]{1,4}");

            int checkLength = 0;
            // the number of pieces will never exceed 4, so limit the length to check to this
            if ((segment.Length - (4)) > startPosition)
            {
                checkLength = 4;
            }
            else
            {
                checkLength = segment.Length - startPosition;
            }

            Match m = regex.Match(segment, startPosition, checkLength);
            if (m.Success && m.Index == startPosition)
            {
                outputString.Append(m.ToString());
            }

            return outputString.ToString();
        }

        /// <summary>
        /// Parses the flight number from the flight number element if it exists.
        /// </summary>
        /// <param name="testElement">The test element.</param>
        /// <param name="startPosition">The start position.</param>
        internal static string ParseFlightNumber(string testElement, int startPosition)
        {
            StringBuilder outputString = new StringBuilder();

            Regex regex = new Regex("[0-9]{3}[0-9]?([A-Za-z]?|[0-9]?)?");

            int checkLength = 5;
            if (testElement.Length - startPosition < 5)
            {
                checkLength = testElement.Length - startPosition;
            }

            Match m = regex.Match(testElement, startPosition, checkLength);
            if (m.Success && m.Index == startPosition)
            {
                outputString.Append(m.ToString());
            }

            return outputString.ToString();
        }

        /// <summary>
        /// Splits a string into chunks of a certain length
        /// </summary>
        /// <param name="stringToSplit">The string to split.</param>
        /// <param name="maxLineLength">Maximum length of the line.</param>
        internal static IEnumerable<string> SplitOnLength(string stringToSplit, int maxLineLength)
        {
            for (int i = 0; i < stringToSplit.Length; i += maxLineLength)
            {
                yield return stringToSplit.Substring(i, Math.Min(maxLineLength, stringToSplit.Length - i));
            }
        }
    }
}
