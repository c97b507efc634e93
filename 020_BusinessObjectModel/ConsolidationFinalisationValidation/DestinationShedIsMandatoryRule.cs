using System;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ConsolidationFinalisationValidation
{
    /// <summary>
    /// Validation rule to ensure that destination shed is provided when destination is a UK location
    /// </summary>
    public class DestinationShedIsMandatoryRule : IValidationRule
    {
        /// <summary>
        /// Gets a simple text that explains the meaning of the rule.
        /// </summary>
        public string InvalidMessage => Properties.Resources.ConsolidationFinalisationDestinationShedIsMandatoryRuleMessage;

        /// <summary>
        /// The type of the validation rule
        /// </summary>
        public int RuleType => 40;

        /// <summary>
        /// Gets a simple text that describes the rule.
        /// Use PropertyName.RuleName if you need to differentiate between two rules, both
        /// relating to the same property.
        /// </summary>
        public string RuleName => "DestinationShedIsMandatoryRule";

        /// <summary>
        /// Gets a simple text that describes the rule.
        /// Use PropertyName.RuleName if you need to differentiate between two rules, both
        /// relating to the same property.
        /// </summary>
        [Obsolete]
        public string RulePropertyPath => throw new NotImplementedException();


        /// <summary>
        /// Validates whether the destination shed is provided when destination is a UK location
        /// </summary>
        /// <returns>True if destination shed is provided when destination is a UK location</returns>
        public bool Execute(object? objectToValidate)
        {
            CYRETIX.Common.Guard.Check.ArgumentIsValidBusinessObject(objectToValidate as Consolidation, nameof(objectToValidate));

            return ValidateDestinationShed(objectToValidate as Consolidation);
        }

        #region private methods
        private static bool ValidateDestinationShed(Consolidation consolidation)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(consolidation.DeliveryDestinationUnLocation) ||
                consolidation.DeliveryDestinationUnLocation!.Country!.IsoCode != "GB")
                return true;

            return !BusinessObjectFunctions.IsBusinessObjectNull(consolidation.DeliveryDestinationShed);
        }
        #endregion
    }
}
