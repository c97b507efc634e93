/*
 * Fails a shipment at error level when any of its containers has no number. Execute narrows the
 * input to Shipment and guards it before ValidateRule scans ShipmentContainers.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Common;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentValidation
{
    public class ShipmentContainerNumberIsMandatoryRuleName : IValidationRule
    {
        #region IValidationRule Members

        public string InvalidMessage
        {
            get { return Resources.ShipmentContainerIsMandatoryRuleInvalidMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return "ShipmentContainerNumberIsMandatoryRule"; }
        }

        /// <summary>
        /// The getter throws NotImplementedException, so only the other members of this rule can be
        /// read.
        /// </summary>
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
            // A null or empty Number fails the rule. A whitespace-only number passes because
            // IsNullOrEmpty does not trim, and a shipment with no containers passes.
            return !shipment.ShipmentContainers.Any(x => string.IsNullOrEmpty(x.Number));
        }
    }
}
