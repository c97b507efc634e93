/*
 * Validation rule requiring a removal's onward air waybill prefix and master number to be both
 * filled or both empty. Its failure text is a literal string here rather than a resource entry.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using FensaFen.Persistence;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel.RemovalValidation
{
    public class RemovalOnwardAirwaybillDetailsAreMutallyInclusiveRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return "You cannot complete partial onward details"; }
        }

        public int RuleType
        {
            get { return 40; }
        }

        public string RuleName
        {
            get { return RemovalRuleConstants.RemovalOnwardAirwaybillDetailsAreMutallyInclusiveRule; }
        }

        [Obsolete]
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
            // Both null or empty passes, meaning no onward details at all.
            if (string.IsNullOrEmpty(removal.OnwardAirWaybillPrefix) && string.IsNullOrEmpty(removal.OnwardAirWaybillMaster))
                return true;
            // Both filled passes whatever their format;
            // RemovalOnwardAirwaybillNumberMustBeCorrectLengthRule judges the number's shape.
            if (!string.IsNullOrEmpty(removal.OnwardAirWaybillPrefix) && !string.IsNullOrEmpty(removal.OnwardAirWaybillMaster))
                return true;
            // One without the other fails, for example prefix 125 with an empty master number.
            return false;

        }
    }
}
