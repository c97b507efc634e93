/*
 * Checks that a declaration being linked to an agent inventory is not already tied to a different
 * one. Execute takes a two-element object array, agent inventory first and declaration second,
 * which is the order ValidationManager.CanLinkAgentInventoryDeclaration uses.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.JobDeclarationAgentInventoryLinkValidation
{
    public class DeclarationCannotBeAssociatedToMultipleAgentInventoryRule : IValidationRule
    {
        public string InvalidMessage
        {
            get
            {
                return Properties.Resources.DeclarationCannotBeAssociatedToMultipleAgentInventoryErrorMessage;
            }
        }

        public int RuleType
        {
            get
            {
                return 0;
            }
        }

        public string RuleName
        {
            get
            {
                return "DeclarationCannotBeAssociatedToMultipleAgentInventoryRule";
            }
        }

        public string RulePropertyPath { get; private set; }

        public bool Execute(object objectToValidate)
        {
            // A wrong element count, or an element of the wrong type (which `as` turns into null),
            // is treated as a caller error and throws rather than failing the rule.
            var args = objectToValidate as object[];
            if (args == null || args.Length != 2)
            {
                throw new ArgumentException("objectToValidate");
            }
            var agentInventory = args[0] as AgentInventory;
            var declaration = args[1] as Declaration;
            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory) || BusinessObjectFunctions.IsBusinessObjectNull(declaration))
            {
                throw new ArgumentException("objectToValidate");
            }

            // A declaration with no agent inventory yet is free to link.
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration.AgentInventory))
            {
                return true;
            }

            // Relinking the same pair passes: with the declaration already on A, linking A gives
            // true and linking B gives false.
            return agentInventory == declaration.AgentInventory;
        }
    }
}
