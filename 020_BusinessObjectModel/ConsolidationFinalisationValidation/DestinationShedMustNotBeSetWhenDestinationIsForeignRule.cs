using System;

namespace CYRETIX.Sequoia.BusinessObjectModel.ConsolidationFinalisationValidation
{
    /// <summary>
    /// Validation rule to ensure destination shed is not provided when destination is foreign
    /// </summary>
    public class DestinationShedMustNotBeSetWhenDestinationIsForeignRule : Validation.IValidationRule
    {
        /// <summary>
        /// Gets a simple text that explains the meaning of the rule.
        /// </summary>
        public string InvalidMessage => Properties.Resources.ConsolidationFinalisationDestinationShedMustNotBeSetWhenDestinationIsForeignRuleMessage;

        /// <summary>
        /// The type of the validation rule
        /// </summary>
        public int RuleType => 40;

        /// <summary>
        /// Gets a simple text that describes the rule.
        /// Use PropertyName.RuleName if you need to differentiate between two rules, both
        /// relating to the same property.
        /// </summary>
        public string RuleName => "DestinationShedMustNotBeSetWhenDestinationIsForeignRule";

        /// <summary>
        /// Gets a simple text that describes the rule.
        /// Use PropertyName.RuleName if you need to differentiate between two rules, both
        /// relating to the same property.
        /// </summary>
        [Obsolete]
        public string RulePropertyPath => throw new NotImplementedException();


        /// <summary>
        /// Ensures that destination shed is not provided when destination is foreign
        /// </summary>
        /// <returns>True if destination shed is not provided when destination is foreign</returns>
        public bool Execute(object? objectToValidate)
        {
            CYRETIX.Common.Guard.Check.ArgumentIsValidBusinessObject(objectToValidate as Consolidation, nameof(objectToValidate));

            return ValidateDestinationShed(objectToValidate as Consolidation);
        }

        #region private methods
        private static bool ValidateDestinationShed(Consolidation consolidation)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(consolidation.DeliveryDestinationUnLocation) ||
                consolidation.DeliveryDestinationUnLocation!.Country!.IsoCode == "GB")
                return true;

            return BusinessObjectFunctions.IsBusinessObjectNull(consolidation.DeliveryDestinationShed);
        }
        #endregion
    }
}
