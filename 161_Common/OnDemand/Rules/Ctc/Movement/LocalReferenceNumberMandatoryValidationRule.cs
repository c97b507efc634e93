/*
 * Requires a local reference number on a CTC movement, checked only at send time. Edits and
 * commits with an empty value are therefore not flagged by this rule.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ctc.Movement
{
    public class LocalReferenceNumberMandatoryValidationRule : OnDemandValidationRuleBase<ICtcMovement>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            // Unlike the sibling rules, this message is a literal string and is not looked up in
            // Resources.
            get { return "LRN is mandatory for a transit declaration"; }
        }

        public override bool DoValidation(ICtcMovement objectToValidate, IValidationContext context)
        {
            // Like the other mandatory rules, this tests only null or "", so whitespace counts as
            // a value.
            return !string.IsNullOrEmpty(objectToValidate.LocalReferenceNumber);
        }
    }
}
