/*
 * Checks an air waybill header's agent account number on edit, commit and send. It reports an
 * error only when a non-empty number fails the pattern, so this rule does not require the field to
 * be present.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillAgentAccountNumberValidationRule
        : OnDemandValidationRuleBase<IAirWaybillHeader>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get 
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.AirWaybillAgentAccountNumberValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            // Null and empty both pass here, which keeps the account number optional.
            if (string.IsNullOrEmpty(objectToValidate.AccountNumber)) return true;

            // The hyphen after the 0-9 range is literal, so the pattern allows 1 to 14 characters
            // from A-Z, digits, hyphen, dot and whitespace. For example, "AB-12 3.4" passes.
            const string pattern = @"^[A-Z0-9-\.\s]{1,14}$";
            return RegexLibrary.TestValid(pattern, objectToValidate.AccountNumber);
        }
    }
}
