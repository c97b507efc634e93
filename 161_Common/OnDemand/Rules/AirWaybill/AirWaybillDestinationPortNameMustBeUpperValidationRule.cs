/*
 * Rejects a routing destination port name that contains lowercase ASCII letters, at Error level
 * during Edit and Commit validation. An empty name passes. Its error message is a literal string
 * rather than a resource.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillDestinationPortNameMustBeUpperValidationRule : OnDemandValidationRuleBase<IRouting>
    {
        #region Overrides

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
            get { return "Destination airport name must be upper"; }
        }

        public override bool DoValidation(IRouting objectToValidate, IValidationContext context)
        {
            // An empty or null name is accepted, so the rule only constrains a name that has been
            // entered.
            if (string.IsNullOrEmpty(objectToValidate.DestinationPortName))
            {
                return true;
            }

            // The pattern matches any string with no character from a to z, so "HEATHROW" and "JFK
            // 2" match while "Heathrow" does not, and digits, spaces and punctuation are allowed.
            return RegexLibrary.TestValid(@"^[^a-z]*$", objectToValidate.DestinationPortName);
        }

        #endregion
    }
}
