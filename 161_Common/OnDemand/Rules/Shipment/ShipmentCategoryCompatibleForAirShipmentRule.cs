/*
 * Reports an error when an air shipment carries a category outside a fixed set of four category
 * ids, checked on edit, commit and send. A shipment passes without further checks if it has no
 * category, has no shipment type, or has a type id other than the one tested below. The category
 * test therefore runs only when both references are set and the type matches.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Shipment
{
    public class ShipmentCategoryCompatibleForAirShipmentRule : OnDemandValidationRuleBase<IShipment>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.ShipmentCategoryCompatibleForAirShipmentRuleErrorMessage; }
        }

        public override bool DoValidation(IShipment objectToValidate, IValidationContext context)
        {
            // With no category there is nothing to compare, so the rule passes instead of
            // dereferencing null below.
            if (objectToValidate.ShipmentCategory == null)
            {
                return true;
            }

            //Only apply if shipment type is Air 
            if (objectToValidate.ShipmentType == null || objectToValidate.ShipmentType.Id != new Guid("FD44801B-35ED-47BA-BEBA-9E3F00A74B2E"))
            {
                return true;
            }

            // The rule passes only for these four ids. Any other category fails here, including
            // both ids that the ocean rule accepts.
            return (objectToValidate.ShipmentCategory.Id == new Guid("F7434D2D-BF06-4523-8B8C-9E3F00A59F64")
                    || objectToValidate.ShipmentCategory.Id == new Guid("EC3693BB-28E7-4225-AAD3-9E3F00A616B0")
                    || objectToValidate.ShipmentCategory.Id == new Guid("7C6E2C11-3B8C-41AD-B6C9-9E3F00A6317E")
                    || objectToValidate.ShipmentCategory.Id == new Guid("047AA2B3-F022-4308-8DA8-9E3F00A62213"));
        }
    }
}
