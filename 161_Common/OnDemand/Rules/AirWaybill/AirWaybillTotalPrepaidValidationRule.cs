using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// A validation rule to check ICharges TotalPrepaid against the routing charge indicators.
    /// </summary>
    public class AirWaybillTotalPrepaidValidationRule : OnDemandValidationRuleBase<ICharges>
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
                return Resources.AirWaybillTotalPrepaidValidationRuleMessage;
            }
        }

        /// <summary>
        /// Runs validation against the object.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>True if valid.</returns>
        public override bool DoValidation(ICharges objectToValidate, IValidationContext context)
        {
            if (!objectToValidate.TotalPrepaid.HasValue)
            {
                return true;
            }

            // WeightValPC & OtherChargesPC = Blank
            object value;
            if (RuleStateBag.TryGetValue(typeof(IRouting).Name, out value))
            {
                var routing = (IRouting)value;
                return routing.WeightValuationIndicator || routing.OtherChargesIndicator;
            }

            return true;
        }
    }
}
