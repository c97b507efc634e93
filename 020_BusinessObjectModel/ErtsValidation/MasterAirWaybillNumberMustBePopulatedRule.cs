/*
 * Checks the format of the master air waybill on an ErtsInventory. The prefix must be exactly
 * three characters and the master number exactly eight, and neither may be all whitespace. Execute
 * checks the argument with Guard.Check and then runs ValidateRule, and a failure is reported as an
 * Error.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.BusinessObjectModel.Validation;
    using CYRETIX.Sequoia.Common.Validation;

    public class MasterAirWaybillNumberMustBePopulatedRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.MasterAirWaybillNumberMustBePopulatedRuleInvalidMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return RuleConstants.MasterAirWaybillNumberMustBePopulatedRule; }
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
            // The length is tested before Trim, so padding counts toward the three characters. A
            // two-character prefix fails, and so does a prefix of three spaces, because it trims
            // to empty.
            if ((inventory.AirWaybillPrefix.Length != 3) || (string.IsNullOrEmpty(inventory.AirWaybillPrefix.Trim())))
                return false;

            // A master number of nine characters, or one of eight spaces, fails. Only the prefix
            // and the master number are checked, and nothing else in them.
            return (inventory.AirWaybillMaster.Length == 8) &&
                   (string.IsNullOrEmpty(inventory.AirWaybillMaster.Trim()) == false);
        }
    }
}
