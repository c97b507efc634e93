/*
 * Checks the format of the first requested flight on a routing during edit and commit validation,
 * and accepts a blank value. The check is a single anchored regular expression passed to
 * RegexLibrary.TestValid. The message is a literal string rather than a resource.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// 134d. If Routing.RequestedFlight1 is NOT blank then value in Routing.RequestedFlight1 
    /// must be in format FFNNN(N)(A)/DD
    /// </summary>
    public class AirWaybillRequestedFlight1FormatValidationRule : OnDemandValidationRuleBase<IRouting>
    {
        #region Overrides of ValidationRuleBase<IRouting>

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
            get { return "Requested flight/date 1 not valid"; }
        }

        public override bool DoValidation(IRouting objectToValidate, IValidationContext context)
        {
            // Null and empty both count as not entered. Whitespace-only text is not skipped here
            // and goes on to the pattern check.
            if (string.IsNullOrEmpty(objectToValidate.RequestedFlight1))
            {
                return true;
            }
            // The pattern needs two letters or digits, three digits, an optional fourth digit, an
            // optional letter, a slash and a day from 01 to 31. For example, BA123/05 and
            // BA1234A/31 match, while BA12/05 and BA123/32 do not. The day is not checked against
            // any month.
            return RegexLibrary.TestValid(@"^[A-Z\d]{2}[\d]{3}\d?[A-Z]?/([0][1-9]|[1-2][0-9]|[3][0-1])$", objectToValidate.RequestedFlight1);
        }

        #endregion
    }
}
