using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace CYRETIX.Common
{
    /// <summary>
    /// The argument check that the EDI date converters call on <see cref="Guard" /> and that Guard (part 063) lacks.
    /// (Written for the build.)
    /// </summary>
    internal static class GuardExtensions
    {
        /// <summary>
        /// Guard against an argument that does not match a regular expression.
        /// </summary>
        public static void ArgumentIsValidRegularExpression(this Guard guard, string stringToCheck, string pattern, string parameterName)
        {
            if (stringToCheck == null || !Regex.IsMatch(stringToCheck, pattern))
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "'{0}' does not match '{1}'.", stringToCheck, pattern), parameterName);
            }
        }
    }
}
