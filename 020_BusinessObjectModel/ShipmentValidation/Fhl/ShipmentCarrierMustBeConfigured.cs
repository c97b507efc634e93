/*
 * Checks that a shipment's air carrier exists and is set to send FHL. As an Error-type rule, it
 * fails a shipment with no carrier as well as one whose carrier has SendFhl false.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentValidation.Fhl
{
    public class ShipmentCarrierMustBeConfigured : IValidationRule
    {
        public string InvalidMessage
        {
            get { return Resources.ShipmentCarrierMustBeConfiguredMessage; }
        }

        public int RuleType
        {
            get { return (int) FailedValidationType.Error; }
        }

        public string RuleName
        {
            // Reports the declaring class name, "ShipmentCarrierMustBeConfigured", found through
            // reflection on each read.
            get { return System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name; }
        }

        public string RulePropertyPath { get; set; }

        public bool Execute(object objectToValidate)
        {
            var shipment = objectToValidate as Shipment;
            if (shipment == null)
            {
                throw new ArgumentException("objectToValidate");
            }
            // A missing carrier fails here, so SendFhl is never read from an absent carrier.
            if (shipment.AirCarrier.IsBusinessObjectNull())
            {
                return false;
            }

            var carrier = shipment.AirCarrier;
            return carrier.SendFhl;
        }
    }
}
