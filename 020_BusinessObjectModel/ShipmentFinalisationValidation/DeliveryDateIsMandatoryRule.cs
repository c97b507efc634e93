/*
 * Error-severity finalisation rule that passes only when the shipment's delivery destination date
 * holds a value; unlike the transport rules, it applies whatever the destination country.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentFinalisationValidation
{
    public class DeliveryDateIsMandatoryRule : IValidationRule
    {
        #region IValidationRule Members

        public string InvalidMessage
        {
            get { return Resources.ShipmentFinalisationDeliveryDateIsMandatoryRuleMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            // Reflection yields the declaring class name, here DeliveryDateIsMandatoryRule, which
            // the controller copies into each failure it records.
            get { return MethodInfo.GetCurrentMethod().DeclaringType.Name; }
        }

        [Obsolete]
        public string RulePropertyPath
        {
            get { throw new NotSupportedException(); }
        }

        public bool Execute(object objectToValidate)
        {
            Shipment shipment = objectToValidate as Shipment;
            // A non-Shipment argument reaches the guard as null through the as cast.
            Guard.Check.ArgumentIsValidBusinessObject(shipment, "objectToValidate");
            return shipment.DeliveryDestinationDate.HasValue;
        }

        #endregion
    }
}
