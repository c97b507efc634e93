/*
 * Pairs one validation rule with the RemovalRuleType flags that say which declaration types it
 * applies to; both are set once in the constructor and are read-only afterwards.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.RemovalValidation
{
    public class RemovalRuleAndRuleType
    {
        public IValidationRule ValidationRule { get; private set; }
        public RemovalRuleType ValidationRuleType { get; private set; }

        public RemovalRuleAndRuleType(IValidationRule validationRule, RemovalRuleType validationRuleType)
        {
            ValidationRule = validationRule;
            ValidationRuleType = validationRuleType;
        }
    }
}
