/*
 * Checks, for sends, that the third accounting code of an FWB accounting-information entry is
 * exactly three characters, each an uppercase letter, digit, space, hyphen or period.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Attributes;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    /// <summary>
    /// FFR134
    /// </summary>
    public class FwbAccountingInformationCode3ShouldBe3AlphaUpper : OnDemandValidationRuleBase<IFwbAccountingInformation>
    {
        [SuppressStateBagValidation]
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                // Only the Send validation type triggers this rule.
                yield return ValidationType.Send;
            }
        }


        [SuppressStateBagValidation]
        public override ValidationLevel ValidationLevel
        {
            // A failed check is reported at Error level.
            get { return ValidationLevel.Error; }
        }

        [Localized(typeof(Resources), "FwbAccountingInformationCode3ShouldBe3AlphaUpperErrorMessage")]
        public override string ErrorMessage
        {
            get { return Resources.FwbAccountingInformationCode3ShouldBe3AlphaUpperErrorMessage; }
        }

        public override bool DoValidation(IFwbAccountingInformation objectToValidate, IValidationContext context)
        {
            // A null or empty Code3 passes; whether it must be filled alongside Information3 is
            // decided by the mutually-inclusive rule for that pair.
            if (string.IsNullOrEmpty(objectToValidate.Code3))
                return true;

            // The pattern is anchored with a fixed count of three, so "AB1" and "A-." pass while
            // "ab1" and "ABCD" fail.
            return RegexLibrary.TestValid(@"^[A-Z0-9 \-\.]{3}$", objectToValidate.Code3);
        }
    }
}
