/*
 * Checks an FWB address name, on send only, against a character and length pattern, giving an
 * error-level result with the resource message when it fails.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    /* W3x0028.1.2 (Issue 170232) - Name
     * Use regex to match any upper case letter or digit, space and the allowed special chars */
    public class FwbAddressNameLengthValidationRule : OnDemandValidationRuleBase<IFwbAddress>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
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
                return Resources.FwbAddressNameLengthValidationRuleMessage;
            }
        }

        public override bool DoValidation(IFwbAddress objectToValidate, IValidationContext context)
        {
            // A null or empty name counts as valid, so a missing name is never reported by this
            // rule.
            if (string.IsNullOrEmpty(objectToValidate.Name))
            {
                return true;
            }

            // Allows A–Z, digits, '.', '-', '/', '<', '=' and space, up to 35 characters: "ACME
            // LTD" matches, while "Acme Ltd" fails on the lower-case letters and a 36-character
            // name fails on length.
            return RegexLibrary.TestValid("^[A-Z\\d\\.\\-\\/<= ]{0,35}$", objectToValidate.Name);
        }
    }
}
