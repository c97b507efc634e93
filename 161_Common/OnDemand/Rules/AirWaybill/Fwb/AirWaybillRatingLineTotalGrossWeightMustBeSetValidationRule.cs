using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    /// <summary>
    /// Check that there is value populated in Rating Lines Gross Weight field when the Rating Line has been added.
    /// </summary>
    public class AirWaybillRatingLineTotalGrossWeightMustBeSetValidationRule : OnDemandValidationRuleBase<IRatingDetail>
    {
        /// <summary>
        /// Types of validation the rule applies for.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get { yield return ValidationType.Send; }
        }

        /// <summary>
        /// Gets the validation level.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        /// <summary>
        /// Gets the error message for the rule.
        /// </summary>
        public override string ErrorMessage
        {
            get { return Resources.AirWaybillRatingLineTotalGrossWeightMustBeSetValidationRuleMessage; }
        }

        /// <summary>
        /// Validates the specified object.
        /// </summary>
        /// <param name="objectToValidate">The object to be validated.</param>
        /// <param name="context">The validation context.</param>
        /// <returns>True if validation is OK, false otherwise.</returns>
        public override bool DoValidation(IRatingDetail objectToValidate, IValidationContext context)
        {
            bool result = true;

            var awbHeader = RuleStateBag[typeof(IAirWaybillHeader).Name] as IAirWaybillHeader;
            
            if (awbHeader.SendFwbMessage)
            {
                result = (objectToValidate.TotalGrossWeight != null);
            }

            return result;
        }
    }
}
