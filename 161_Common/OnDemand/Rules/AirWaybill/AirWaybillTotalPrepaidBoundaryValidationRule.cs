using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// A validation rule to compare ICharges TotalPrepaid against boundaries.
    /// </summary>
    public class AirWaybillTotalPrepaidBoundaryValidationRule : OnDemandValidationRuleBase<ICharges>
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
                return Resources.AirWaybillTotalPrepaidBoundaryValidationRuleMessage;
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
            if (objectToValidate == null || !objectToValidate.TotalPrepaid.HasValue)
            {
                return true;
            }

            return objectToValidate.TotalPrepaid.Value > 0 && objectToValidate.TotalPrepaid.Value <= 999999999.99m;
        }
    }
}
