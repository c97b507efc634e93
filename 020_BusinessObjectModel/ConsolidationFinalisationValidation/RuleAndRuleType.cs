using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ConsolidationFinalisationValidation
{
    /// <summary>
    /// Helper class to associate the validation rule and the validation rule type together
    /// </summary>
    public class RuleAndRuleType
    {
        /// <summary>
        /// The validation rule component of the pair
        /// </summary>
        public IValidationRule ValidationRule { get; private set; }

        /// <summary>
        /// The validation rule type of the pair
        /// </summary>
        public ConsolidationFinalisationValidationRuleType ValidationRuleType { get; private set; }
        
        /// <summary>
        /// Initial construction and assignment
        /// </summary>
        public RuleAndRuleType(IValidationRule validationRule, ConsolidationFinalisationValidationRuleType validationRuleType)
        {
            ValidationRule = validationRule; 
            ValidationRuleType = validationRuleType;
        }
    }
}
