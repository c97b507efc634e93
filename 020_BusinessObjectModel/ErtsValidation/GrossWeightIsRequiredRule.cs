/*
 * Checks that an ErtsInventory has a gross weight whenever it expects a nonzero number of pieces.
 * Execute checks the argument with Guard.Check before ValidateRule runs, and a failure is reported
 * as an Error.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.BusinessObjectModel.Validation;
    using CYRETIX.Sequoia.Common.Validation;

    public class GrossWeightIsRequiredRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.GrossWeightIsRequiredRuleInvalidMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return RuleConstants.GrossWeightIsRequiredRule; }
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
            // The short-circuit order means Value is read only when HasValue is true. A null
            // PiecesExpected passes, and so does PiecesExpected 0. PiecesExpected 4 passes only if
            // GrossWeight is not null; its size is not checked here.
            return inventory.PiecesExpected.HasValue == false || inventory.PiecesExpected.Value == 0 ||
                   inventory.GrossWeight.HasValue;
        }
    }
}
