/*
 * Requires a routing's first carrier description, when one is given, to contain no lowercase
 * letters, and raises an error during Send, Edit and Commit validation.
 */
using System.Collections;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillFirstCarrierDescriptionMustBeUpperCaseIfSpecifiedRule : OnDemandValidationRuleBase<IRouting>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                // Send is listed here as well as Edit and Commit, so this check also runs for that
                // validation type.
                yield return ValidationType.Send;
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
            get { return Resources.AirWaybillFirstCarrierDescriptionMustBeUpperCaseIfSpecifiedRuleMessage; }
        }

        /// <summary>
        /// Only the description is read and the context argument is not used, so the result depends
        /// on this one field.
        /// </summary>
        public override bool DoValidation(IRouting objectToValidate, IValidationContext context)
        {
            // Only carry out validation if the description is set
            if (string.IsNullOrEmpty(objectToValidate.FirstCarrierDescription))
                return true;

            // A description such as "AB 123" matches the pattern and passes, while "Ab 123" fails
            // because b falls inside the excluded a–z range.
            return RegexLibrary.TestValid("^[^a-z]*$", objectToValidate.FirstCarrierDescription);
        }
    }
}
