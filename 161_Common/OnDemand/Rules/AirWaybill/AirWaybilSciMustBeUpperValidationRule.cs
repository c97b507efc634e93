/*
 * Checks that an air waybill header's supplementary customs information contains no lowercase
 * letters, and reports an error when it does during Edit and Commit validation.
 */
using System.Collections;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybilSciMustBeUpperValidationRule : OnDemandValidationRuleBase<IAirWaybillHeader>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.AirWaybilSciMustBeUpperValidationRuleMessage; }
        }

        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            // Only carry out validation if the information is set
            if (string.IsNullOrEmpty(objectToValidate.SupplementaryCustomsInformation))
                return true;

            // The anchored pattern "^[^a-z]*$" matches only when every character lies outside a–z.
            // So "ABC-12 /X" passes, while "ABc" fails on its one lowercase c. Digits, spaces and
            // punctuation are all allowed.
            return RegexLibrary.TestValid("^[^a-z]*$", objectToValidate.SupplementaryCustomsInformation);
        }
    }
}
