/*
 * Requires, for sends, that Code2 and Information2 of an FWB accounting-information entry are
 * filled together or left empty together, with any mismatch reported at Error level.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Attributes;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    /// <summary>
    /// FFR183
    /// </summary>
    public class FwbAccountingInformationCodeAndInformation2AreMutuallyInclusive : OnDemandValidationRuleBase<IFwbAccountingInformation>
    {
        [SuppressStateBagValidation]
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                // Only Send validation runs this check.
                yield return ValidationType.Send;
            }
        }


        [SuppressStateBagValidation]
        public override ValidationLevel ValidationLevel
        {
            // A mismatch is reported as an error.
            get { return ValidationLevel.Error; }
        }

        [Localized(typeof(Resources), "FwbAccountingInformationCodeAndInformation2AreMutuallyInclusiveErrorMessage")]
        public override string ErrorMessage
        {
            // The getter reads the same resource key that the Localized attribute names.
            get { return Resources.FwbAccountingInformationCodeAndInformation2AreMutuallyInclusiveErrorMessage; }
        }

        /// <summary>
        /// Null and the empty string both count as missing, and whitespace counts as present; Code2
        /// set with Information2 "" returns false, while both empty or both set returns true.
        /// </summary>
        public override bool DoValidation(IFwbAccountingInformation objectToValidate, IValidationContext context)
        {
            // Both Empty
            if (string.IsNullOrEmpty(objectToValidate.Code2) && string.IsNullOrEmpty(objectToValidate.Information2))
                return true;

            // Any Empty
            return !string.IsNullOrEmpty(objectToValidate.Code2) && !string.IsNullOrEmpty(objectToValidate.Information2);
        }
    }
}
