using System;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ConsolidationFinalisationValidation
{
    /// <summary>
    /// Validation rule to validate the destination shed and destination UN/LOCODE
    /// </summary>
    public class DestinationShedIsValidRule : IValidationRule
    {
        /// <summary>
        /// Gets a simple text that explains the meaning of the rule.
        /// </summary>
        public string InvalidMessage => Properties.Resources.ConsolidationFinalisationDestinationShedIsValidRuleMessage;

        /// <summary>
        /// The type of the validation rule
        /// </summary>
        public int RuleType => 40;

        /// <summary>
        /// Gets a simple text that describes the rule.
        /// Use PropertyName.RuleName if you need to differentiate between two rules, both
        /// relating to the same property.
        /// </summary>
        public string RuleName => "DestinationShedIsValidRule";

        /// <summary>
        /// Gets a simple text that describes the rule.
        /// Use PropertyName.RuleName if you need to differentiate between two rules, both
        /// relating to the same property.
        /// </summary>
        [Obsolete]
        public string RulePropertyPath => throw new NotImplementedException();


        /// <summary>
        /// Validates whether the destination shed and destination UN/LOCODE match
        /// </summary>
        /// <returns>True if both destination shed and destination UN/LOCODE are consistent</returns>
        public bool Execute(object? objectToValidate)
        {
            CYRETIX.Common.Guard.Check.ArgumentIsValidBusinessObject(objectToValidate as Consolidation, nameof(objectToValidate));

            return ValidateDestinationShed(objectToValidate as Consolidation);
        }

        #region private methods
        private static bool ValidateDestinationShed(Consolidation consolidation)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(consolidation.DeliveryDestinationShed) ||
                consolidation.DeliveryDestinationUnLocation?.Country?.IsoCode != "GB")
                return true;

            return consolidation.DeliveryDestinationUnLocation == consolidation.DeliveryDestinationShed!.UnLocation;
        }
        #endregion
    }
}
