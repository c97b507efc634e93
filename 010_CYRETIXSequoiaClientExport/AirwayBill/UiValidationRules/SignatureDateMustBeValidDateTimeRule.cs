/*
 * Warns when a signature date string is set but either fails DateTime.TryParse or does not match
 * the expected text shape; an empty date yields no result.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules
{
    public class SignatureDateMustBeValidDateTimeRule : ValidatableRuleBase<SignatureModel>
    {
        public SignatureDateMustBeValidDateTimeRule(string propertyValidated) : base(propertyValidated)
        {
        }

        public override IEnumerable<IBrokenRule> DoValidation(SignatureModel objectToValidate)
        {
            if (objectToValidate != null)
            {
                if (string.IsNullOrEmpty(objectToValidate.Date))
                    yield break;

                DateTime date;
                // TryParse uses the current culture, so whether a date is accepted can vary
                // between machines.
                var isValidDateTime = DateTime.TryParse(objectToValidate.Date, out date);
                // The shape is two digits, one whitespace character, zero to three letters, one
                // whitespace character and four digits; both this test and the parse must succeed.
                var dateFormatIsValid = RegexLibrary.TestValid("^[0-9]{2}[\\s]{1}[a-zA-Z]{0,3}[\\s]{1}[0-9]{4}$", objectToValidate.Date);

                if(isValidDateTime && dateFormatIsValid)
                    yield break;

                yield return MakeResult(string.Format(Resources.SignatureDateMustBeValidDateTimeRuleMessage, objectToValidate.Date), ValidationSeverity.Warning);
            }
        }
    }
}
