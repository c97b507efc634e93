/*
 * Pairs a validation rule with the AgentInventoryRuleType it belongs to; both are set once in the
 * constructor and read-only to other code afterwards.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryValidation
{
    public class AgentInventoryRuleAndRuleType
    {
        public IValidationRule ValidationRule { get; private set; }
        public AgentInventoryRuleType ValidationRuleType { get; private set; }

        public AgentInventoryRuleAndRuleType(IValidationRule validationRule, AgentInventoryRuleType validationRuleType)
        {
            ValidationRule = validationRule;
            ValidationRuleType = validationRuleType;
        }
    }
}
