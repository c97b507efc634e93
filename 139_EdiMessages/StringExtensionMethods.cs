/*
 * Splits EDI text at one chosen delimiter level while keeping escaped delimiters inside the
 * pieces. Escaped-escape pairs and escaped pairs of the chosen delimiter are first swapped for
 * two-character temporary markers, so the plain split no longer sees them. Each resulting piece
 * then has its markers turned back into the original escaped pairs, escape character included.
 * Only the chosen delimiter is protected; other delimiters pass through untouched for a later
 * split at their own level.
 */
namespace CYRETIX.Sequoia.EdiMessages
{
    using System;
    using System.Linq;
    using System.Text;

/// <summary>
    /// Provides extension methods for splitting EdiStrings 
    /// </summary>
    public static class StringExtensionMethods
    {
        /// <summary>
        /// Splits a string based on two special characteristics:
        /// 1/ It only splits on the delimiter specified
        /// 2/ Any escaped delimiters are not split on, and are returned with their escape character
        /// </summary>
        /// <param name="valueToSplit">value to be split</param>
        /// <param name="characterSet">EDI Character set used</param>
        /// <param name="delimiterToSplitOn">The character on which to split the string</param>
        /// <returns>An array of strings split based on the character passed in</returns>
        public static string[] SplitEdiString(this string valueToSplit, IEdiCharacterSet characterSet, EdiDelimeter delimiterToSplitOn)
        {
            if (string.IsNullOrEmpty(valueToSplit))
            {
                // Returns an empty array rather than the single empty string that Split would give
                // for empty input.
                return new string[] { };
            }

            EdiSplitCharacters ediSplitCharacters = new EdiSplitCharacters(characterSet);
            // Markers must be swapped in before the split, or escaped delimiters would be split on
            // as well.
            StringBuilder[] arrayOfStringsSplitOnDelimiter = GetArrayOfStringsSplitOnDelimiter(SwapOutEscapedDelimetersWithTemporaryDelimeters(valueToSplit, ediSplitCharacters, delimiterToSplitOn), characterSet, delimiterToSplitOn);
            return arrayOfStringsSplitOnDelimiter.Select(stringBuilder => SwapOutTemporaryDelimetersWithEscapedDelimeters(stringBuilder, ediSplitCharacters, delimiterToSplitOn)).ToArray();
        }              

        private static StringBuilder[] GetArrayOfStringsSplitOnDelimiter(string temporarilyFixedString, IEdiCharacterSet characterSet, EdiDelimeter delimiterToSplitOn)
        {
            char charToSplitOn = GetSplitCharacter(characterSet, delimiterToSplitOn);
            // Split keeps empty entries, so with '+' as delimiter "a++b" gives "a", "", "b", and a
            // trailing delimiter gives a trailing empty piece. Each piece is wrapped in a
            // StringBuilder so the restore step can replace in place.
            return temporarilyFixedString.Split(charToSplitOn).Select(s => new StringBuilder(s)).ToArray();            
        }

        /// <summary>
        /// Holds, for one character set, each escape pair and the temporary marker that stands in
        /// for it while splitting.
        /// </summary>
        private class EdiSplitCharacters
        {
            public string EscapedIs1 { get; private set; }

            public string EscapedIs3 { get; private set; }

            public string EscapedIs4 { get; private set; }

            public string EscapedEscapeCharacter { get; private set; }

            public string TemporaryIs1 { get; private set; }
            
            public string TemporaryIs3 { get; private set; }
            
            public string TemporaryIs4 { get; private set; }

            public string TemporaryEscapeCharacter { get; private set; }

            public EdiSplitCharacters(IEdiCharacterSet characterSet)
            {
                EscapedIs1 = new string(new[] { characterSet.EscapeCharacter, characterSet.IS1 });
                EscapedIs3 = new string(new[] { characterSet.EscapeCharacter, characterSet.IS3 });
                EscapedIs4 = new string(new[] { characterSet.EscapeCharacter, characterSet.IS4 });
                EscapedEscapeCharacter = new string(new[] { characterSet.EscapeCharacter, characterSet.EscapeCharacter });

                // Markers are a fixed marker character followed by a digit; any such pair already
                // present in the input would come back as an escaped sequence after the split.
                TemporaryIs1 = new string(new[] { (char)0x7, '1' });
                TemporaryIs3 = new string(new[] { (char)0x7, '3' });
                TemporaryIs4 = new string(new[] { (char)0x7, '4' });
                TemporaryEscapeCharacter = new string(new[] { (char)0x7, '9' });
            }
        }

        private static string SwapOutEscapedDelimetersWithTemporaryDelimeters(string stringToSplit, EdiSplitCharacters ediSplitCharacters, EdiDelimeter delimiterToSplitOn)
        {
            StringBuilder stringBuilder = new StringBuilder(stringToSplit);
            // Escaped escapes are replaced first. With escape '?' and delimiter '+', "a??+b"
            // becomes "a" plus marker plus "+b" and splits into "a??" and "b". In the reverse
            // order "?+" would match the second '?', and the real delimiter would be hidden.
            stringBuilder.Replace(ediSplitCharacters.EscapedEscapeCharacter, ediSplitCharacters.TemporaryEscapeCharacter);
            switch (delimiterToSplitOn)
            {
                case EdiDelimeter.Is1:
                    stringBuilder.Replace(ediSplitCharacters.EscapedIs1, ediSplitCharacters.TemporaryIs1);
                    break;
                case EdiDelimeter.Is3:
                    stringBuilder.Replace(ediSplitCharacters.EscapedIs3, ediSplitCharacters.TemporaryIs3);
                    break;
                case EdiDelimeter.Is4:
                    stringBuilder.Replace(ediSplitCharacters.EscapedIs4, ediSplitCharacters.TemporaryIs4);
                    break;
                default:
                    // Only the three delimiter levels are supported; any other enum value throws.
                    throw new ArgumentOutOfRangeException("delimiterToSplitOn");
            }

            return stringBuilder.ToString();
        }



        private static string SwapOutTemporaryDelimetersWithEscapedDelimeters(StringBuilder stringToFixUp, EdiSplitCharacters ediSplitCharacters, EdiDelimeter delimiterToSplitOn)
        {
            switch (delimiterToSplitOn)
            {
                case EdiDelimeter.Is1:
                    stringToFixUp.Replace(ediSplitCharacters.TemporaryIs1, ediSplitCharacters.EscapedIs1);
                    break;
                case EdiDelimeter.Is3:
                    stringToFixUp.Replace(ediSplitCharacters.TemporaryIs3, ediSplitCharacters.EscapedIs3);
                    break;
                case EdiDelimeter.Is4:
                    stringToFixUp.Replace(ediSplitCharacters.TemporaryIs4, ediSplitCharacters.EscapedIs4);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("delimiterToSplitOn");
            }

            // The escape marker is restored last, after the delimiter marker, undoing the swap in
            // reverse order.
            stringToFixUp.Replace(ediSplitCharacters.TemporaryEscapeCharacter, ediSplitCharacters.EscapedEscapeCharacter);

            return stringToFixUp.ToString();
        }

        /// <summary>
        /// Maps the delimiter level to the actual character from the character set, which is what
        /// Split receives.
        /// </summary>
        private static char GetSplitCharacter(IEdiCharacterSet characterSet, EdiDelimeter delimiterToSplitOn)
        {
            switch (delimiterToSplitOn)
            {
                case EdiDelimeter.Is1:
                    return characterSet.IS1;
                case EdiDelimeter.Is3:
                    return characterSet.IS3;
                case EdiDelimeter.Is4:
                    return characterSet.IS4;
                default:
                    throw new ArgumentOutOfRangeException("delimiterToSplitOn");
            }
        }
    }
}
