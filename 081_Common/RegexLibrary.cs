namespace CYRETIX.Sequoia.Common {
    using System.Text.RegularExpressions;
    using CYRETIX.Common;

    /// <summary>
    /// Tests values against regular expressions (the validation rules, EDI segments and edit masks of the product).
    /// </summary>
    public static class RegexLibrary {
        /// <summary>True when the whole text (null counts as empty) matches the expression.</summary>
        public static bool TestValid(string regularExpression, string textToTest) {
            return Regex.IsMatch(textToTest ?? string.Empty, regularExpression);
        }

        public static void AssertValid(string regularExpression, string textToTest) {
            AssertValid(regularExpression, textToTest, textToTest);
        }

        /// <summary>Throws <see cref="InvalidPropertyValueException"/> with the message (the property's name) when the text does not match.</summary>
        public static void AssertValid(string regularExpression, string textToTest, string message) {
            if (!TestValid(regularExpression, textToTest)) {
                throw new InvalidPropertyValueException(message);
            }
        }

        /// <summary>The expression without its ^ and $ anchors, as an edit mask takes it.</summary>
        public static string RemoveCaratAndDollars(string regularExpression) {
            return regularExpression.Replace("^", string.Empty).Replace("$", string.Empty);
        }

        /// <summary>The text with each match of the expression made a space (and runs of spaces made one, if asked); written for
        /// the build: 186's CimfhlPopulator calls it by this name, 063's StringExtensions.SanitiseWithRegularExpression holds it.</summary>
        public static string RemoveCharactersWithRegEx(string textToClean, string regularExpression, bool removeDoubleSpaces) {
            return textToClean.SanitiseWithRegularExpression(regularExpression, removeDoubleSpaces);
        }
    }
}
