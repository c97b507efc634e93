/*
 * Enforces that an air export shipment carries an air waybill category: basic, house, back-to-back
 * house or co-load house. Shipments with no category, or of any type other than air export, pass,
 * so this rule only constrains the combination of type and category. The controller runs it for
 * air export shipments.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentValidation
{
    /// <summary>
    /// An air export shipment must have an air waybill category
    /// </summary>
    public class ShipmentCategoryCompatibleForAirShipmentRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return Resources.ShipmentCategoryCompatibleForAirShipmentRuleMessage; }
        }

        public int RuleType
        {
            get { return (int) FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return "ShipmentCategoryCompatibleForAirShipmentRule"; }
        }

        [Obsolete]
        public string RulePropertyPath
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Validate the object
        /// </summary>
        /// <param name="objectToValidate"></param>
        /// <returns></returns>
        public bool Execute(object objectToValidate)
        {
            // The guard receives the as-cast result, which is null for a non-Shipment argument,
            // before ValidateRule reads its fields.
            Guard.Check.ArgumentIsValidBusinessObject<Shipment>(objectToValidate as Shipment, "objectToValidate");
            return ValidateRule(objectToValidate as Shipment);
        }

        private static bool ValidateRule(Shipment shipment)
        {
            // Returning true for a missing category keeps this rule from reporting the same gap as
            // ShipmentCategoryIsMandatoryRule.
            if (shipment.ShipmentCategory.IsBusinessObjectNull())
            {
                return true;
            }

            // Example: an ocean export shipment with a house bill of lading category passes here
            // without any category comparison.
            if (shipment.ShipmentType != ShipmentTypeDataRow.AirExport(shipment.PersistenceManager))
            {
                return true;
            }

            // The four rows are looked up through the shipment's persistence manager on each call
            // and compared in order until one matches.
            return ((shipment.ShipmentCategory == ShipmentCategoryDataRow.BasicAirwayBill(shipment.PersistenceManager)) ||
                    (shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseAirwayBill(shipment.PersistenceManager)) ||
                    (shipment.ShipmentCategory == ShipmentCategoryDataRow.BackToBackHouseAirwayBill(shipment.PersistenceManager) ||
                    (shipment.ShipmentCategory == ShipmentCategoryDataRow.CoLoadHouseAirwayBill(shipment.PersistenceManager))));
        }

        private static bool ValidateCategoryForOcean(Shipment shipment)
        {
            return ((shipment.ShipmentCategory == ShipmentCategoryDataRow.MasterBillOfLading(shipment.PersistenceManager)) ||
                    (shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseBillOfLading(shipment.PersistenceManager)));

        }
    }
}
