/*
 * Checks the first onward destination carrier code of a routing for Send, Edit and Commit
 * validation, reporting failures as errors with a resource message. A null or empty carrier is
 * accepted, and any other value must be exactly two characters drawn from uppercase A to Z and the
 * digits 0 to 9.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillFirstOnwardCarrierMustBeTwoUpperAlphaNumericIfSpecifiedRule : OnDemandValidationRuleBase<IRouting>
    {
        #region Overrides

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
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
            get { return Resources.AirWaybillFirstOnwardCarrierMustBeTwoUpperAlphaNumericIfSpecifiedRuleMessage; }
        }

        public override bool DoValidation(IRouting objectToValidate, IValidationContext context)
        {
            // The carrier is optional here; whether it must accompany a port is checked by the
            // mutually inclusive rule.
            if (string.IsNullOrEmpty(objectToValidate.FirstOnwardDestinationCarrier))
            {
                return true;
            }

            // Examples: "BA" and "U2" match, while "ba", "B" and "BAW" do not.
            return RegexLibrary.TestValid(@"^[A-Z0-9]{2}$", objectToValidate.FirstOnwardDestinationCarrier);
        }

        #endregion
    }
}
