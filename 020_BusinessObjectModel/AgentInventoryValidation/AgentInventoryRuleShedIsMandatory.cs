/*
 * Validation rule that passes only when an agent inventory has a shed. Execute casts the input to
 * AgentInventory, which yields null for any other type, hands that to the business-object guard
 * under the shared argument name, and then reports whether the shed is set. It always reports
 * itself as an Error-type rule.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryValidation
{
    public class AgentInventoryRuleShedIsMandatory : IValidationRule
    {
        public string InvalidMessage
        {
            get
            {
                return BusinessObjectStringResources.AgentShedIsRequiredRuleInvalidMessage;
            }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return AgentInventoryRuleConstants.AgentInventoryRuleShedIsMandatory; }
        }

        public string RulePropertyPath
        {
            // Reading this property always throws NotSupportedException, so callers cannot use a
            // property path for this rule.
            get { throw new System.NotSupportedException(); }
        }

        public bool Execute(object objectToValidate)
        {
            CYRETIX.Common.Guard.Check.ArgumentIsValidBusinessObject(objectToValidate as AgentInventory, AgentInventoryRuleConstants.ObjectToValidateArgumentName);
            return ValidateRule(objectToValidate as AgentInventory);
        }

        private static bool ValidateRule(AgentInventory inventory)
        {
            return !inventory.Shed.IsBusinessObjectNull();
        }
    }
}
