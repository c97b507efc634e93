/*
 * Requires, for sends, that Code3 and Information3 of an FWB accounting-information entry are both
 * present or both absent, and flags a mismatch at Error level.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Attributes;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    /// <summary>
    /// FFR136
    /// </summary>
    public class FwbAccountingInformationCodeAndInformation3AreMutuallyInclusive : OnDemandValidationRuleBase<IFwbAccountingInformation>
    {
        [SuppressStateBagValidation]
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                // The check applies only to the Send validation type.
                yield return ValidationType.Send;
            }
        }


        [SuppressStateBagValidation]
        public override ValidationLevel ValidationLevel
        {
            // A mismatch is treated as an error.
            get { return ValidationLevel.Error; }
        }

        [Localized(typeof(Resources), "FwbAccountingInformationCodeAndInformation3AreMutuallyInclusiveErrorMessage")]
        public override string ErrorMessage
        {
            // The getter reads the same resource key that the Localized attribute names.
            get { return Resources.FwbAccountingInformationCodeAndInformation3AreMutuallyInclusiveErrorMessage; }
        }

        /// <summary>
        /// IsNullOrEmpty treats null and "" as missing and spaces as present, so Code3 null with
        /// Information3 "X" returns false, and both empty or both filled returns true.
        /// </summary>
        public override bool DoValidation(IFwbAccountingInformation objectToValidate, IValidationContext context)
        {
            // Both Empty
            if (string.IsNullOrEmpty(objectToValidate.Code3) && string.IsNullOrEmpty(objectToValidate.Information3))
                return true;

            // Any Empty
            return !string.IsNullOrEmpty(objectToValidate.Code3) && !string.IsNullOrEmpty(objectToValidate.Information3);
        }
    }
}
