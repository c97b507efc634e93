/*
 * Checks that an agent inventory is not already tied to a declaration other than the one supplied.
 * Execute expects an object array of exactly two items, the inventory first and the declaration
 * second, and throws ArgumentException for any other shape or for a business-null item. It passes
 * when the inventory has neither a declaration nor a CDS declaration, or when its declaration
 * equals the supplied one.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.JobDeclarationAgentInventoryLinkValidation
{
    /// <summary>
    /// Business rule that indicates that an agent inventory cannot be associated
    /// to multiple declarations.
    /// </summary>
    public class AgentInventoryCannotBeAssociatedToMultipleDeclarationRule : IValidationRule
    {
        public string InvalidMessage
        {
            get
            {
                return Resources.AgentInventoryCannotBeAssociatedToMultipleDeclarationErrorMessage;
            }
        }

        /// <summary>
        /// RuleType is the integer code that callers of IValidationRule read; this rule reports 0.
        /// </summary>
        public int RuleType
        {
            get
            {
                return 0;
            }
        }

        public string RuleName
        {
            get { return "AgentInventoryCannotBeAssociatedToMultipleDeclarationRule"; }
        }

        public string RulePropertyPath { get; private set; }

        /// <summary>
        /// Indicates whether the rule is satisfied.
        /// </summary>
        public bool Execute(object objectToValidate)
        {
            var objectsNeededToPerformValidationChecks = objectToValidate as object[];
            if (objectsNeededToPerformValidationChecks == null || objectsNeededToPerformValidationChecks.Length != 2)
            {
                throw new ArgumentException("objectToValidate");
            }

            // Order matters: swapping the two array items makes both casts give null and the call
            // is rejected.
            var agentInventory = objectsNeededToPerformValidationChecks[0] as AgentInventory;
            var declaration = objectsNeededToPerformValidationChecks[1] as Declaration;
            if (agentInventory.IsBusinessObjectNull() || declaration.IsBusinessObjectNull())
            {
                throw new ArgumentException("objectToValidate");
            }

            // An inventory with no link of either kind may take any declaration.
            if (agentInventory.Declaration.IsBusinessObjectNull() && agentInventory.CdsDeclaration.IsBusinessObjectNull()) return true;
            // Only Declaration is compared here; CdsDeclaration counts just in the check above.
            return declaration == agentInventory.Declaration;
        }
    }
}
