/*
 * Fails a shipment that has no category, as decided by IsBusinessObjectNull on ShipmentCategory.
 * The failure is an Error-type result with its message from BusinessObjectStringResources, and the
 * controller applies the rule to air export, ocean import and ocean export shipments.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentValidation
{
    /// <summary>
    /// A shipment category is required for a shipment
    /// </summary>
    public class ShipmentCategoryIsMandatoryRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.ShipmentCategoryIsMandatoryErrorMessage; }
        }

        public int RuleType
        {
            get { return (int) FailedValidationType.Error; }
        }

        public string RuleName
        {
            // The name is a literal, so it stays the same if the class is renamed.
            get { return "ShipmentCategoryIsMandatoryRule"; }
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
            // The as-cast gives null for a non-Shipment argument, and that value goes to the guard
            // before ValidateRule reads ShipmentCategory.
            Guard.Check.ArgumentIsValidBusinessObject<Shipment>(objectToValidate as Shipment, "objectToValidate");
            return ValidateRule(objectToValidate as Shipment);
        }

        private static bool ValidateRule(Shipment shipment)
        {
            return !shipment.ShipmentCategory.IsBusinessObjectNull();
        }
    }
}
