/*
 * Checks that a job being linked to an agent inventory is not already tied to a different one.
 * Execute takes a two-element array ordered job header then agent inventory, matching
 * ValidationManager.CanLinkJobAgentInventory. Swapping the order makes both `as` casts null, and
 * the call throws.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.JobDeclarationAgentInventoryLinkValidation
{
    public class JobCannotBeAssociatedToMultipleAgentInventoryRule : IValidationRule
    {
        public string InvalidMessage
        {
            get
            {
                return "Job cannot be associated to multiple Agent Inventory records";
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
                return "JobCannotBeAssociatedToMultipleAgentInventoryRule";
            }
        }

        public string RulePropertyPath { get; private set; }

        public bool Execute(object objectToValidate)
        {
            var args = objectToValidate as object[];
            if (args == null || args.Length != 2)
            {
                throw new ArgumentException("objectToValidate");
            }
            var jobHeader = args[0] as JobHeader;
            var agentInventory = args[1] as AgentInventory;
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader) || BusinessObjectFunctions.IsBusinessObjectNull(agentInventory))
            {
                throw new ArgumentException("objectToValidate");
            }

            // A job with no agent inventory can take any.
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.AgentInventory))
            {
                return true;
            }

            // Uses whatever == means for AgentInventory, so linking the same record again passes.
            return agentInventory == jobHeader.AgentInventory;
        }
    }
}
