/*
 * Validation rule on the customs status of the removal's agent inventory. An unset status passes,
 * and a set status passes only when it equals the CX customs status row.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using FensaFen.Persistence;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel.RemovalValidation
{
    public class RemovalCannotAlreadyBeDeclaredRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.RemovalCannotAlreadyBeDeclaredErrorMessage; }
        }

        public int RuleType
        {
            get { return 40; }
        }

        public string RuleName
        {
            get { return RemovalRuleConstants.RemovalCannotAlreadyBeDeclaredRule; }
        }

        [System.Obsolete]
        public string RulePropertyPath
        {
            get { throw new NotImplementedException(); }
        }

        public bool Execute(object objectToValidate)
        {
            Guard.Check.ArgumentIsValidBusinessObject<Removal>(objectToValidate as Removal, RemovalRuleConstants.ObjectToValidateArgumentName);

            return ValidateRule(objectToValidate as Removal);

        }

        private static bool ValidateRule(Removal removal)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(removal.AgentInventory.CustomsStatus)) return true;
            // The CX row is fetched through the removal's persistence manager and compared with
            // ==, so any other status fails.
            return removal.AgentInventory.CustomsStatus == CustomsStatusDataRow.CX(removal.PersistenceManager);
        }
    }
}
