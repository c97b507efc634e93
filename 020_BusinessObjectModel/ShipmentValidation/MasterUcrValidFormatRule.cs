/*
 * Checks a shipment's MasterUcr text against a fixed pattern and reports a mismatch as an
 * error-level failure. Execute narrows the input to Shipment and guards it, then ValidateRule lets
 * empty values and house categories pass before applying the pattern.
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
    public class MasterUcrValidFormatRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return Resources.MasterUcrValidFormatRuleMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return "MasterUcrValidFormatRule"; }
        }

        [Obsolete]
        public string RulePropertyPath
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// A non-Shipment argument becomes null through the as cast, and that null is what the
        /// guard receives.
        /// </summary>
        public bool Execute(object objectToValidate)
        {
            Guard.Check.ArgumentIsValidBusinessObject(objectToValidate as Shipment, "objectToValidate");

            return ValidateRule(objectToValidate as Shipment);
        }

        private static bool ValidateRule(Shipment shipment)
        {
            if (string.IsNullOrEmpty(shipment.MasterUcr))
                return true;

            // House air waybill and house bill of lading shipments pass whatever MasterUcr holds;
            // the rows compared against come from the shipment's own PersistenceManager.
            if (shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseAirwayBill(shipment.PersistenceManager) ||
                shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseBillOfLading(shipment.PersistenceManager))
                return true;

            // Accepts one of three forms: A: plus three letters or digits and eight digits; C:
            // plus three letters, three letters or digits and up to 27 more; or GB/ plus 1 to 32
            // characters. For example A:ABC12345678 and C:ABC123 match, while A:AB12345678 does
            // not.
            return RegexLibrary.TestValid("^(A:([A-Z]{3}|[0-9]{3})[0-9]{8}|C:[A-Z]{3}([A-Z0-9]{3})([A-Z0-9\\-\\(\\)]{0,27})|(GB/[A-Z0-9\\-\\(\\)]{1,32}))$", shipment.MasterUcr);
        }
    }
}
