/*
 * Checks that when an ErtsInventory carries the M SDC code and has child inventories, at least one
 * child also carries M. Execute checks the argument with Guard.Check before ValidateRule runs, and
 * a failure is reported as an Error.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    using System.Linq;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.BusinessObjectModel.Validation;
    using CYRETIX.Sequoia.Common.Validation;

    public class MasterConsignmentWithSdcMMustHaveHouseWithSdcMRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.MasterConsignmentWithSdcMMustHaveHouseWithSdcMRuleInvalidMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return RuleConstants.MasterConsignmentWithSdcMMustHaveHouseWithSdcMRule; }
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
            // The code is trimmed before it is compared, so surrounding whitespace on the stored
            // code does not matter. Any parent whose code is not M passes at once.
            if (inventory.SdcCode.Code.Trim() != RuleConstants.SdcCodeM)
                return true;

            // A parent with code M but no children passes.
            if (inventory.ChildErtsInventories.Count == 0)
                return true;

            // Passes as soon as any one child's trimmed code matches. For example, children with
            // codes C, M and E pass, while children with codes C and E fail.
            return inventory.ChildErtsInventories.Where(house => house.SdcCode.Code.Trim() == RuleConstants.SdcCodeM).Count() > 0;
        }
    }
}
