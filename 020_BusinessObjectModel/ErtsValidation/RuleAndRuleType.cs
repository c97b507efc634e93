/*
 * Pairs a validation rule with an ErtsValidationRuleType. Both values are set only through the
 * constructor and are not checked for null.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    using CYRETIX.Sequoia.BusinessObjectModel.Validation;
    
    public class RuleAndRuleType
    {
        public IValidationRule ValidationRule { get; private set; }
        public ErtsValidationRuleType ValidationRuleType { get; private set; }

        public RuleAndRuleType(IValidationRule validationRule, ErtsValidationRuleType validationRuleType)
        {
            ValidationRule = validationRule;
            ValidationRuleType = validationRuleType;
        }
    }
}
