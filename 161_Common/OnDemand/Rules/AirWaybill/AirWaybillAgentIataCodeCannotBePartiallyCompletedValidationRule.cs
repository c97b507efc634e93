/*
 * Rejects an agent IATA code that is filled in but not in a complete form, on edit and commit. An
 * absent code passes here; the separate mandatory rule requires a code only on send.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillAgentIataCodeCannotBePartiallyCompletedValidationRule
        : OnDemandValidationRuleBase<IAirWaybillHeader>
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
            get { return Resources.AirWaybillAgentIataCodeCannotBePartiallyCompletedValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            // An empty code is left to the mandatory rule, so a code can stay blank until send.
            if (string.IsNullOrEmpty(objectToValidate.AgentIataCode)) return true;

            const string pattern = @"^[0-9]{7}$";
            const string extendedPattern = @"^[0-9]{7}/[0-9]{4}$";

            // A code is complete as either seven digits, or seven digits then a slash and four
            // digits. "1234567" and "1234567/1234" pass, while "123456" and "1234567/12" fail.
            return RegexLibrary.TestValid(pattern, objectToValidate.AgentIataCode) || RegexLibrary.TestValid(extendedPattern, objectToValidate.AgentIataCode);
        }
    }
}
