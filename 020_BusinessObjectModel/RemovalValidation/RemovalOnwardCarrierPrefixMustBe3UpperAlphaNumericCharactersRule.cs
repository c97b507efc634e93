/*
 * Validation rule that accepts a Removal whose onward air waybill prefix is either absent or
 * exactly three characters, each an upper-case letter A-Z or a digit. Failures are reported as
 * errors, and the rule exposes its message and name to the controller that runs it.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.RemovalValidation
{
    public class RemovalOnwardCarrierPrefixMustBe3UpperAlphaNumericCharactersRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.RemovalOnwardCarrierPrefixMustBe3UpperAlphaNumericCharactersRule; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return RemovalRuleConstants.RemovalOnwardCarrierPrefixMustBe3UpperAlphaNumericCharactersRule; }
        }


        [System.Obsolete]
        public string RulePropertyPath
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public bool Execute(object objectToValidate)
        {
            // The 'as' cast yields null for an argument that is not a Removal, so the guard sees
            // null both for that case and for a null argument.
            GuardBusinessObjectModelExtensions.ArgumentIsValidBusinessObject(Guard.Check, objectToValidate as Removal, RemovalRuleConstants.ObjectToValidateArgumentName);
            return ValidateRule(objectToValidate as Removal);
        }

        private static bool ValidateRule(Removal removal)
        {
            // A null or empty prefix passes here; whether a prefix is required is left to other
            // rules.
            if (string.IsNullOrEmpty(removal.OnwardAirWaybillPrefix))
                return true;

            // The anchors force the whole string to match: 'A1B' passes, while 'a1b', 'AB' and
            // 'AB12' fail.
            return RegexLibrary.TestValid("^[A-Z0-9]{3}$", removal.OnwardAirWaybillPrefix);
        }
    }
}
