/*
 * Error-severity finalisation rule that forbids a destination shed when the delivery destination
 * lies outside country GB. Execute guards the argument and hands the shipment to
 * ValidateDestinationShed, whose GB test is inverted compared with DestinationShedIsMandatoryRule,
 * so the two rules never both fail for one shipment.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentFinalisationValidation
{
    public class DestinationShedMustNotBeSetWhenDestinationIsForeignRule : IValidationRule
    {
        #region IValidationRule Members

        public string InvalidMessage
        {
            get { return Resources.ShipmentFinalisationDestinationShedMustNotBeSetWhenDestinationIsForeignRuleMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return MethodInfo.GetCurrentMethod().DeclaringType.Name; }
        }

        [Obsolete]
        public string RulePropertyPath
        {
            // The property is marked obsolete and throws, so callers must not read it; the
            // controller reads only Execute, RuleName, RuleType and InvalidMessage.
            get { throw new NotSupportedException(); }
        }

        public bool Execute(object objectToValidate)
        {
            Shipment shipment = objectToValidate as Shipment;
            Guard.Check.ArgumentIsValidBusinessObject(shipment, "objectToValidate");
            return ValidateDestinationShed(objectToValidate as Shipment);
        }

        private static bool ValidateDestinationShed(Shipment shipment)
        {
            if (shipment.DeliveryDestinationUnLocation.IsBusinessObjectNull() || shipment.DeliveryDestinationUnLocation.Country.IsoCode == "GB")
            {
                return true;
            }

            // Example: a destination in country FR with a shed set returns false.
            return shipment.DeliveryDestinationShed.IsBusinessObjectNull();
        }
        
        #endregion
    }
}
