/*
 * Reports an error when a shipment whose type is one of two ids carries a category other than two
 * allowed ids; it is checked on edit, commit and send. A missing category, a missing type, or any
 * other type id passes. The MasterUcr format rule also exempts the second allowed category id from
 * its pattern.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Shipment
{
    public class ShipmentCategoryCompatibleForOceanShipmentRule : OnDemandValidationRuleBase<IShipment>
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
            get { return Resources.ShipmentCategoryCompatibleForOceanShipmentRuleErrorMessage; }
        }

        public override bool DoValidation(IShipment objectToValidate, IValidationContext context)
        {
            // Both references are dereferenced below; if either is null the pairing cannot be
            // judged, so the rule passes.
            if (objectToValidate.ShipmentCategory == null || objectToValidate.ShipmentType == null)
            {
                return true;
            }

            //Applies for FCL or LCL only - OCEANFCL, OCEANLCL
            if (objectToValidate.ShipmentType.Id != new Guid("338640F4-226A-42AF-A0FD-9E3F00A76BF3") && objectToValidate.ShipmentType.Id != new Guid("CBAE8B16-0001-4592-8C43-9E3F00A7587C"))
            {
                return true;
            }

            // The result is true only for these two category ids, so a category that only the air
            // rule accepts fails here.
            return (objectToValidate.ShipmentCategory.Id == new Guid("3F2AB917-5AB1-4622-ADF8-9E7600F152C8") || objectToValidate.ShipmentCategory.Id == new Guid("1DE83673-EC01-4B1B-84B5-9E7600F174EB"));
        }
    }
}
