/*
 * Passes a shipment only when its state equals the finalised shipment state row, fetched through
 * the shipment's persistence manager. Every other state fails with an Error-type result.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentValidation.Fhl
{
    public class ShipmentMustBeCorrectState : IValidationRule
    {
        public string InvalidMessage
        {
            get { return Resources.ShipmentMustBeCorrectStateMessage; }
        }

        public int RuleType
        {
            get { return (int) FailedValidationType.Error; }
        }

        public string RuleName
        {
            // Yields the class name "ShipmentMustBeCorrectState" through reflection.
            get { return System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name; }
        }

        public string RulePropertyPath { get; set; }

        public bool Execute(object objectToValidate)
        {
            var shipment = objectToValidate as Shipment;
            // Null and non-Shipment input both throw ArgumentException instead of returning false.
            if (!(objectToValidate is Shipment))
            {
                throw new ArgumentException("objectToValidate");
            }

            var pm = shipment.PersistenceManager;
            // The finalised row is looked up on each call rather than kept in a field.
            return (shipment.ShipmentState == ShipmentStateDataRow.ShipmentFinalised(pm));
        }
    }
}
