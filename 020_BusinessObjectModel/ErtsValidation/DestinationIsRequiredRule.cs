/*
 * Error-level rule that requires a DestinationUnLocation on an ErtsInventory whenever
 * PiecesExpected holds a nonzero value. Execute passes the argument through Guard.Check as an
 * ErtsInventory and then calls ValidateRule.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    public class DestinationIsRequiredRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.DestinationIsRequiredRuleInvalidMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return RuleConstants.DestinationIsRequiredRule; }
        }
        
        [System.Obsolete]
        public string RulePropertyPath
        {
            get { throw new System.NotImplementedException(); }
        }

        public bool Execute(object objectToValidate)
        {
            Guard.Check.ArgumentIsValidBusinessObject<ErtsInventory>(objectToValidate as ErtsInventory,
                                                                     RuleConstants.ObjectToValidateArgumentName);

            return ValidateRule(objectToValidate as ErtsInventory);
        }

        private static bool ValidateRule(ErtsInventory inventory)
        {
            // Because of the nested checks, a null or zero PiecesExpected returns true without
            // looking at the destination. 2 pieces with a null-entity destination returns false,
            // and so would -1 pieces with no destination.
            if (inventory.PiecesExpected.HasValue)
            {
                if (inventory.PiecesExpected.Value != 0)
                {
                    return !inventory.DestinationUnLocation.IsNullEntity;
                }
            }

            return true;
        }
    }
}
