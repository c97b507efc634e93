using System;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ConsolidationFinalisationValidation
{
    /// <summary>
    /// Validation rule to ensure transport nationality is provided when the destination is foreign
    /// </summary>
    public class TransportNationalityIsMandatoryRule : IValidationRule
    {
        /// <summary>
        /// Gets a simple text that explains the meaning of the rule.
        /// </summary>
        public string InvalidMessage => Properties.Resources.ConsolidationFinalisationTransportNationalityIsMandatoryRuleMessage;

        /// <summary>
        /// The type of the validation rule
        /// </summary>
        public int RuleType => 40;

        /// <summary>
        /// Gets a simple text that describes the rule.
        /// Use PropertyName.RuleName if you need to differentiate between two rules, both
        /// relating to the same property.
        /// </summary>
        public string RuleName => "TransportNationalityIsMandatoryRule";

        /// <summary>
        /// Gets a simple text that describes the rule.
        /// Use PropertyName.RuleName if you need to differentiate between two rules, both
        /// relating to the same property.
        /// </summary>
        [Obsolete]
        public string RulePropertyPath => throw new NotImplementedException();


        /// <summary>
        /// Validates whether transport nationality has been provided when destination country is foreign
        /// </summary>
        /// <returns>True if transport country nationality is provided when destination country is foreign</returns>
        public bool Execute(object? objectToValidate)
        {
            CYRETIX.Common.Guard.Check.ArgumentIsValidBusinessObject(objectToValidate as Consolidation, nameof(objectToValidate));

            return ValidateTransportNationality(objectToValidate as Consolidation);
        }

        #region private methods
        private static bool ValidateTransportNationality(Consolidation consolidation)
        {
            return !BusinessObjectFunctions.IsBusinessObjectNull(consolidation.DeliveryTransportCountry) ||
                   BusinessObjectFunctions.IsBusinessObjectNull(consolidation.DeliveryDestinationUnLocation) ||
                   consolidation.DeliveryDestinationUnLocation!.Country!.IsoCode == "GB";
        }
        #endregion
    }
}
