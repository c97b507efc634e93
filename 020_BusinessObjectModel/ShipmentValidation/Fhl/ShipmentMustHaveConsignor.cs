/*
 * Requires the shipment to have a consignor, failing as an Error when IsBusinessObjectNull reports
 * the Consignor absent. The stricter name and address checks are in
 * ShipmentMustHaveValidConsignor.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentValidation.Fhl
{
    public class ShipmentMustHaveConsignor : IValidationRule
    {
        public string InvalidMessage
        {
            get { return Resources.ShipmentMustHaveConsignorMessage; }
        }

        public int RuleType
        {
            get { return (int) FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name; }
        }

        public string RulePropertyPath { get; set; }

        public bool Execute(object objectToValidate)
        {
            var shipment = objectToValidate as Shipment;
            // The as-cast yields null for both null and non-Shipment input, so this one test
            // covers both and throws.
            if (shipment == null)
            {
                throw new ArgumentException("objectToValidate");
            }

            return (!shipment.Consignor.IsBusinessObjectNull());
        }
    }
}
