/*
 * Validates the third free-text line of an FWB object against the same pattern as the first two
 * lines. An absent object or an empty line passes, and any other failure is an error.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    public class FwbFreeText3LengthValidationRule : OnDemandValidationRuleBase<IFwbFreeText>
    {

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                // Send is the only validation type this rule declares.
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return "Third line of text should be up to 65 numeric or uppercase characters or space or hyphen or period";
            }
        }

        public override bool DoValidation(IFwbFreeText objectToValidate, IValidationContext context)
        {
            if (objectToValidate == null)
            {
                return true;
            }

            if (string.IsNullOrEmpty(objectToValidate.FreeText3))
            {
                return true;
            }

            // The anchors make the whole line match. For example, "OK." passes, and "OK!" fails on
            // the exclamation mark.
            return RegexLibrary.TestValid(@"^[A-Z0-9 \-\.]{0,65}$", objectToValidate.FreeText3);
        }
    }
}
