/*
 * Checks that an agent inventory is not already tied to a job other than the one supplied. Execute
 * expects an object array of exactly two items, the job header first and the inventory second, and
 * throws ArgumentException for any other shape or for a business-null item. It passes when the
 * inventory has no job or when its job equals the supplied header.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.JobDeclarationAgentInventoryLinkValidation
{
    /// <summary>
    /// Business rule that indicates that an agent inventory cannot be associated
    /// to multiple jobs.
    /// </summary>
    public class AgentInventoryCannotBeAssociatedToMultipleJobRule : IValidationRule
    {
        public string InvalidMessage
        {
            get
            {
                return Resources.AgentInventoryCannotBeAssociatedToMultipleJobErrorMessage;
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
            get { return "AgentInventoryCannotBeAssociatedToMultipleJobRule"; }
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

            // The item order here is the reverse of the declaration rule, which takes the
            // inventory first.
            var jobHeader = objectsNeededToPerformValidationChecks[0] as JobHeader;
            var agentInventory = objectsNeededToPerformValidationChecks[1] as AgentInventory;
            if (jobHeader.IsBusinessObjectNull() || agentInventory.IsBusinessObjectNull())
            {
                throw new ArgumentException("objectToValidate");
            }

            // An inventory not yet tied to any job may be linked to this one.
            if (agentInventory.JobHeader.IsBusinessObjectNull()) return true;
            // The result is false when the inventory already has a different job header.
            return jobHeader == agentInventory.JobHeader;
        }
    }
}
