/*
 * Checks any object's named string property against a caller-supplied regular expression,
 * returning the caller's message at the caller's severity when the value does not match.
 */
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    public class ValueMustMatchRegularExpressionRule : ValidatableRuleBase<object>
    {
        public ValueMustMatchRegularExpressionRule(string propertyName, string regularExpression, string invalidFormatUserMessage, ValidationSeverity severity) : base(propertyName)
        {
            RegularExpression = regularExpression;
            InvalidFormatUserMessage = invalidFormatUserMessage;
            Severity = severity;
        }

        /// <summary>
        /// Set only in the constructor, so the same pattern, message and severity apply to every
        /// validation.
        /// </summary>
        public string RegularExpression { get; private set; }
        public string InvalidFormatUserMessage { get; private set; }
        public ValidationSeverity Severity { get; private set; }

        public override IEnumerable<IBrokenRule> DoValidation(object objectToValidate)
        {
            if (objectToValidate != null)
            {
                // Reflection reads the public instance property named first in
                // PropertiesValidated; a non-string value casts to null and is treated like an
                // empty one.
                var value = objectToValidate.GetType()
                    .GetProperty(PropertiesValidated[0], BindingFlags.Instance | BindingFlags.Public)
                    .GetValue(objectToValidate, null) as string;
                // Empty values pass here, so this rule on its own never reports a missing value.
                if (string.IsNullOrEmpty(value))
                    yield break;
                var validChars = RegexLibrary.TestValid(RegularExpression, value);
                if (!validChars)
                    yield return MakeResult(InvalidFormatUserMessage, Severity);
            }
        }
    }
}
