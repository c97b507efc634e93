/*
 * Requires a removal declaration to go only onto a job that has no declarations yet. Execute takes
 * job header then declaration.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.JobDeclarationAgentInventoryLinkValidation
{
    public class RemovalCannotBeAssociatedToJobWithAnotherDeclarationRule : IValidationRule
    {
        public string InvalidMessage
        {
            get
            {
                return Properties.Resources.RemovalCannotBeAssociatedToJobWithAnotherDeclarationErrorMessage;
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
                return "RemovalCannotBeAssociatedToJobWithAnotherDeclarationRule";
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
            var declaration = args[1] as Declaration;
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader) || BusinessObjectFunctions.IsBusinessObjectNull(declaration))
            {
                throw new ArgumentException("objectToValidate");
            }

            // Non-removal declarations pass here; a non-removal being added to a job whose only
            // declaration is a removal fails in
            // JobWithRemovalCannotBeAssociatedToAnotherDeclarationRule.
            if (!declaration.DeclarationType.IsRemoval)
            {
                return true;
            }

            // Any existing declaration, removal or not, blocks a removal: an empty job gives true
            // and a job with one declaration gives false.
            return !jobHeader.Declarations.Any();
        }
    }
}
