/*
 * Fails a shipment at error level when it has no destination. Execute narrows the input to
 * Shipment and guards it, then ValidateRule tests Destination with IsBusinessObjectNull.
 */
using System;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentValidation
{
    public class ShipmentDestinationIsMandatoryRule : IValidationRule
    {
        #region IValidationRule Members

        public string InvalidMessage
        {
            // The message comes from BusinessObjectStringResources rather than the Properties
            // Resources class.
            get { return BusinessObjectStringResources.ShipmentDestinationIsMandatoryErrorMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return "ShipmentDestinationIsMandatoryRule"; }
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

        #endregion

        private static bool ValidateRule(Shipment shipment)
        {
            // Passes for any set destination and fails when IsBusinessObjectNull reports the
            // destination as null.
            return !shipment.Destination.IsBusinessObjectNull();
        }
    }
}
