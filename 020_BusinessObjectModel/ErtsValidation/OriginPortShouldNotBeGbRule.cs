/*
 * Flags an ErtsInventory whose origin location lies in the country that
 * RuleConstants.CountryCodeGb names. The result is an Alert, and Execute checks the argument with
 * Guard.Check before ValidateRule runs.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.BusinessObjectModel.Validation;
    using CYRETIX.Sequoia.Common.Validation;

    public class OriginPortShouldNotBeGbRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.OriginPortShouldNotBeGbRuleInvalidMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Alert; }
        }

        public string RuleName
        {
            get { return RuleConstants.OriginPortShouldNotBeGbRule; }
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
            // An origin that is a null entity passes, because there is no country to compare.
            if (inventory.OriginUnLocation.IsNullEntity)
                return true;

            // The comparison is an exact string match against the country's IsoCode. Its Country
            // is read without a null-entity check.
            return inventory.OriginUnLocation.Country.IsoCode != RuleConstants.CountryCodeGb;
        }
    }
}
