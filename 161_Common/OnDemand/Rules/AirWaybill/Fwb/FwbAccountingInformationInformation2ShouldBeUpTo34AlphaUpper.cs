/*
 * Checks, for sends, that Information2 of an FWB accounting-information entry is at most 34
 * characters, each drawn from uppercase letters, digits, space, hyphen and period, with an empty
 * value allowed.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Attributes;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    /// <summary>
    /// FFR186
    /// </summary>
    public class FwbAccountingInformationInformation2ShouldBeUpTo34AlphaUpper : OnDemandValidationRuleBase<IFwbAccountingInformation>
    {
        [SuppressStateBagValidation]
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                // The rule is registered only for the Send validation type.
                yield return ValidationType.Send;
            }
        }


        [SuppressStateBagValidation]
        public override ValidationLevel ValidationLevel
        {
            // A failure is an error-level result.
            get { return ValidationLevel.Error; }
        }

        [Localized(typeof(Resources), "FwbAccountingInformationInformation2ShouldBeUpTo34AlphaUpperErrorMessage")]
        public override string ErrorMessage
        {
            get { return Resources.FwbAccountingInformationInformation2ShouldBeUpTo34AlphaUpperErrorMessage; }
        }

        public override bool DoValidation(IFwbAccountingInformation objectToValidate, IValidationContext context)
        {
            // Null or "" passes, and the pairing with Code2 is checked by the mutually-inclusive
            // rule for that pair.
            if (string.IsNullOrEmpty(objectToValidate.Information2))
                return true;

            // Because an empty value returns earlier, the pattern effectively requires 1 to 34
            // allowed characters, so "A.B-1" passes while "a" fails and so does any 35-character
            // string.
            return RegexLibrary.TestValid(@"^[A-Z0-9 \-\.]{0,34}$", objectToValidate.Information2);
        }
    }
}
