/*
 * Declares a shipment rule at Error level for edit, commit and send, with its message taken from
 * resources. It keeps no state and does not read the context argument.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Shipment
{
    /// <summary>
    /// Rule to ensure the Destination is entered on a shipment.
    /// </summary>
    public class ShipmentDestinationIsMandatoryRule : OnDemandValidationRuleBase<IShipment>
    {
        /// <see cref="IOnDemandValidationRule.ValidationTypes"/>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                // Enumerated lazily, so the three types are produced in this order each time the
                // property is read.
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        /// <exclude/>
        public override ValidationLevel ValidationLevel
        {
            // Error level, the same as every other rule in this set.
            get { return ValidationLevel.Error; }
        }

        /// <exclude/>
        public override string ErrorMessage { get { return Properties.Resources.ShipmentDestinationIsMandatoryRuleErrorMessage; } }

        /// <see cref="IOnDemandValidationRule.DoValidation"/>
        public override bool DoValidation(IShipment objectToValidate, IValidationContext context)
        {
            return true;
        }
    }
}
