/*
 * Requires an origin on the shipment, failing as an Error when IsBusinessObjectNull reports Origin
 * absent. This is the same test as ShipmentOriginIsMandatoryRule, but with its own message and
 * name.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentValidation.Fhl
{
    public class ShipmentMustHaveOriginPort : IValidationRule
    {
        public string InvalidMessage
        {
            get { return Resources.ShipmentMustHaveOriginPortMessage; }
        }

        public int RuleType
        {
            get { return (int) FailedValidationType.Error; }
        }

        public string RuleName
        {
            // Returns the class name "ShipmentMustHaveOriginPort" through reflection.
            get { return System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name; }
        }

        public string RulePropertyPath { get; set; }

        public bool Execute(object objectToValidate)
        {
            var shipment = objectToValidate as Shipment;
            // Null or non-Shipment input throws ArgumentException.
            if (!(objectToValidate is Shipment))
            {
                throw new ArgumentException("objectToValidate");
            }

            return (!shipment.Origin.IsBusinessObjectNull());
        }
    }
}
