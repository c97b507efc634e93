/*
 * Produces a search hash for a supervising office from its name and postcode, so names that differ
 * only in punctuation, case or the listed company suffixes give the same hash. Both values lose
 * everything but ASCII letters, digits and spaces. The name is also upper-cased and loses common
 * company suffixes and filler words. The result is hashed with SHA-1 into a 40-character hex
 * string.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.ReferenceData
{
    public static class QuasalixSupervisingOfficeExtensionMethods
    {
        private const string IncExtension = "INC";
        private const string IncorporatedExtension = "INCORPORATED";
        private const string ProprietaryLimitedExtension = "PROPRIETARY LIMITED";
        private const string LimitedExtension = "LIMITED";
        private const string PtyLtdExtension = "PTY LTD";
        private const string LtdExtension = "LTD";
        private const string CorpExtension = "CORP";
        private const string TheExtension = " THE ";
        private const string AndExtension = " AND ";
        private const string PlcExtension = " PLC";
        private const string StartingTheExtension = "THE ";

        public static string GenerateSearchHash(this IQuasalixSupervisingOffice quasalixSupervisingOffice)
        {
            var postCodeToUse = Regex.Replace(string.IsNullOrEmpty(quasalixSupervisingOffice.PostCode)
                ? string.Empty
                : quasalixSupervisingOffice.PostCode.Trim(), "[^A-Za-z0-9 ]+", "");
            var nameToUse = Regex.Replace(string.IsNullOrEmpty(quasalixSupervisingOffice.Name)
                ? string.Empty
                : quasalixSupervisingOffice.Name.Trim(), "[^A-Za-z0-9 ]+", "");
            return GetSearchHash(nameToUse, postCodeToUse);
        }

        /// <summary>
        /// Concatenates the cleaned name and postcode with no separator, hashes their UTF-16 bytes,
        /// and drops the dashes from BitConverter's uppercase hex output.
        /// </summary>
        private static string GetSearchHash(string unpunctuatedName, string postCode)
        {
            var nameToUse = RemoveBusinessExtensions(unpunctuatedName.Trim());
            var hashValue = new SHA1CryptoServiceProvider().ComputeHash(
                Encoding.Unicode.GetBytes(nameToUse + (string.IsNullOrEmpty(postCode) ? string.Empty : postCode)));
            return BitConverter.ToString(hashValue).Replace("-", string.Empty);
        }

        /// <summary>
        /// Example: "THE ACME AND SONS LTD" drops the leading "THE ", turns " AND " into a space
        /// and removes "LTD", leaving "ACME SONS ", which trims to "ACME SONS". Replacements match
        /// anywhere in the text, not just whole words.
        /// </summary>
        private static string RemoveBusinessExtensions(string unpunctuatedName)
        {
            var sb = new StringBuilder(unpunctuatedName.ToUpper());
            if (unpunctuatedName.ToUpper().EndsWith(IncExtension)) sb.Remove(sb.Length - 3, 3);
            if (unpunctuatedName.StartsWith(StartingTheExtension)) sb.Remove(0, 4);
            sb.Replace(TheExtension, "");
            sb.Replace(AndExtension, " ");
            // The two-word phrases are removed before LIMITED and LTD so that they vanish whole.
            sb.Replace(ProprietaryLimitedExtension, "");
            sb.Replace(IncorporatedExtension, "");
            sb.Replace(LimitedExtension, "");
            sb.Replace(PtyLtdExtension, "");
            sb.Replace(LtdExtension, "");
            sb.Replace(PlcExtension, "");
            if (sb.ToString().EndsWith(CorpExtension)) sb.Remove(sb.Length - 4, 4);
            // Collapses the runs of spaces left by removals until no doubled spaces remain.
            while (sb.ToString().Contains("  "))
            {
                sb.Replace("  ", " ");
            }

            return sb.ToString().Trim();
        }
    }
}
