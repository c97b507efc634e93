using System;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.JobDeclarationAgentInventoryLinkValidation
{
    /// <summary>
    /// Business rule that indicates that we cannot associate a declaration with master UCR to a job that
    /// has existing IL OLI declaration (its agent inventory record has declaration set).
    /// </summary>
    public class DeclarationWithMasterUcrCannotBeAssignedToJobWithExistingInventoryLinkedDeclarationRule : IValidationRule
    {
        public string InvalidMessage
        {
            get
            {
                return Resources.InventoryLinkedDeclarationCannotBeAssignedToInventoryLinkedJobErrorMessage;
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
            get { return "DeclarationWithMasterUcrCannotBeAssignedToJobWithExistingInventoryLinkedDeclarationRule"; }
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

            var jobHeader = objectsNeededToPerformValidationChecks[0] as JobHeader;
            var declaration = objectsNeededToPerformValidationChecks[1] as Declaration;
            if (jobHeader.IsBusinessObjectNull() || declaration.IsBusinessObjectNull())
            {
                throw new ArgumentException("objectToValidate");
            }

            // pass if the declaration is not inventory linked
            if (declaration.SadHeader.IsBusinessObjectNull() || String.IsNullOrEmpty(declaration.SadHeader.MasterUcr)) return true;

            // pass if the job record isn't linked to an inventory
            if (jobHeader.AgentInventory.IsBusinessObjectNull()) return true;

            // pass if the job is already assigned to this declaration
            if (jobHeader.AgentInventory.Declaration == declaration) return true;

            // pass if the job record can still be assigned to a declaration (i.e. it hasn't been assigned one yet)
            return jobHeader.AgentInventory.Declaration.IsBusinessObjectNull();
        }
    }
}
