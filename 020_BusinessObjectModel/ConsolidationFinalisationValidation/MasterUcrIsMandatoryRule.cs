using System;

namespace CYRETIX.Sequoia.BusinessObjectModel.ConsolidationFinalisationValidation
{
    /// <summary>
    /// Validation rule to ensure master UCR has been provided
    /// </summary>
    public class MasterUcrIsMandatoryRule : Validation.IValidationRule
    {
        /// <summary>
        /// Gets a simple text that explains the meaning of the rule.
        /// </summary>
        public string InvalidMessage => Properties.Resources.ConsolidationFinalisationMasterUcrIsMandatoryRuleMessage;

        /// <summary>
        /// The type of the validation rule
        /// </summary>
        public int RuleType => 40;

        /// <summary>
        /// Gets a simple text that describes the rule.
        /// Use PropertyName.RuleName if you need to differentiate between two rules, both
        /// relating to the same property.
        /// </summary>
        public string RuleName => "MasterUcrIsMandatoryRule";

        /// <summary>
        /// Gets a simple text that describes the rule.
        /// Use PropertyName.RuleName if you need to differentiate between two rules, both
        /// relating to the same property.
        /// </summary>
        [Obsolete]
        public string RulePropertyPath => throw new NotImplementedException();


        /// <summary>
        /// Validates whether the master UCR has been provided
        /// </summary>
        /// <returns>True if the master UCR has been provided</returns>
        public bool Execute(object? objectToValidate)
        {
            CYRETIX.Common.Guard.Check.ArgumentIsValidBusinessObject(objectToValidate as Consolidation, nameof(objectToValidate));

            return !string.IsNullOrEmpty(((Consolidation)objectToValidate).MasterUcr);
        }
    }
}
