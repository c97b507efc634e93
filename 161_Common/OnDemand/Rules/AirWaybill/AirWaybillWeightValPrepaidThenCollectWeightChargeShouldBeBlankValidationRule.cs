/*
 * Fails a header when the routing's WeightValuationIndicator is set and Charges still contains a
 * CollectWeightCharge. Like the tax and valuation rules, it applies to Edit and Commit validation
 * only, reports at Error level and takes its text from Resources. DoValidation first passes any
 * header missing Routing or Charges, then passes when the indicator is false. Otherwise the result
 * depends on whether the weight charge is blank.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// AirWaybillWeightValPrepaidThenCollectWeightChargeShouldBeBlankValidationRule.
    /// </summary>
    public class AirWaybillWeightValPrepaidThenCollectWeightChargeShouldBeBlankValidationRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {
        /// <summary>
        /// Gets ValidationTypes.
        /// </summary>
        /// <returns>Validation Types.</returns>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        /// <summary>
        /// Gets ValidationLevel.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        /// <summary>
        /// Gets ErrorMessage.
        /// </summary>
        public override string ErrorMessage
        {
            get
            {
                return Resources.AirWaybillWeightValPrepaidThenCollectWeightChargeShouldBeBlankValidationRuleErrorMessage;
            }
        }

        /// <summary>
        /// Runs validation against the object.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>True if valid.</returns>
        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            // A header missing either part cannot break this rule, and this test prevents the null
            // dereferences that would follow.
            if (objectToValidate.Routing == null || objectToValidate.Charges == null)
            {
                return true;
            }

            // Only a set indicator makes a collect weight charge invalid here.
            if (!objectToValidate.Routing.WeightValuationIndicator)
            {
                return true;
            }

            // Returns true only for a null CollectWeightCharge. Both 0 and 250 give HasValue true,
            // so the method returns false.
            return !objectToValidate.Charges.CollectWeightCharge.HasValue;
        }
    }
}
