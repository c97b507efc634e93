/*
 * Requires ocean export and ocean import shipments to carry a bill-of-lading category, and fails
 * at error level otherwise. Execute narrows the input to Shipment and guards it, and ValidateRule
 * passes shipments with no category or a non-ocean type and checks only the rest.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Common;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentValidation
{
    public class ShipmentCategoryCompatibleForOceanShipmentRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return Resources.ShipmentCategoryCompatibleForOceanShipmentRuleMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return "ShipmentCategoryCompatibleForOceanShipmentRule"; }
        }

        [Obsolete]
        public string RulePropertyPath
        {
            get { throw new NotImplementedException(); }
        }

        public bool Execute(object objectToValidate)
        {
            Guard.Check.ArgumentIsValidBusinessObject(objectToValidate as Shipment, "objectToValidate");

            return ValidateRule(objectToValidate as Shipment);
        }

        private static bool ValidateRule(Shipment shipment)
        {
            // A missing category passes, so this rule never reports an absent category.
            if (shipment.ShipmentCategory.IsBusinessObjectNull())
                return true;
            // Any type other than OceanExport and OceanImport passes, for example an air shipment
            // with a house air waybill category.
            if (shipment.ShipmentType != ShipmentTypeDataRow.OceanExport(shipment.PersistenceManager) && shipment.ShipmentType != ShipmentTypeDataRow.OceanImport(shipment.PersistenceManager))
                return true;

            // For ocean shipments only MasterBillOfLading or HouseBillOfLading is accepted, so a
            // house air waybill category on an OceanImport shipment fails.
            return shipment.ShipmentCategory == ShipmentCategoryDataRow.MasterBillOfLading(shipment.PersistenceManager) || shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseBillOfLading(shipment.PersistenceManager);
        }

    }
}
