/*
 * Checks that the job's agent inventory does not have SdcCode "M" with no Status1Set value. Unlike
 * the other rules here, Execute takes a one-element array holding only the job header, so its
 * caller passes no declaration.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.JobDeclarationAgentInventoryLinkValidation
{
    public class DeclarationCannotBeAssociatedWithUnarrivedManifestedAgentInventory : IValidationRule
    {
        public string InvalidMessage
        {
            get
            {
                return Properties.Resources.JobWithStatusMAndNotStatus1CannotBeAssociatedWithDeclarationErrorMessage;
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
                return "DeclarationCannotBeAssociatedWithUnarrivedManifestedAgentInventoryRule";
            }
        }

        public string RulePropertyPath { get; private set; }

        public bool Execute(object objectToValidate)
        {
            var args = objectToValidate as object[];
            if (args == null || args.Length != 1)
            {
                throw new ArgumentException("objectToValidate");
            }
            var jobHeader = args[0] as JobHeader;
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader))
            {
                throw new ArgumentException("objectToValidate");
            }

            // A job with no agent inventory passes.
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.AgentInventory))
            {
                return true;
            }

            // Both conditions must hold for the rule to fail. Code "M" with Status1Set null gives
            // false, while "M" with a value, or any other code, gives true.
            if (jobHeader.AgentInventory.SdcCode.Code == "M" && !jobHeader.AgentInventory.Status1Set.HasValue)
            {
                return false;
            }

            return true;
        }
    }
}
