/*
 * Requires an agent IATA code when validating for send only. The partial-completion rule checks
 * the code's format on edit and commit but lets an empty code through.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillAgentIataCodeIsMandatoryValidationRule
        : OnDemandValidationRuleBase<IAirWaybillHeader>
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
            get { return Resources.AirWaybillAgentIataCodeIsMandatoryValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IAirWaybillHeader objectToValidate, IValidationContext context)
        {
            // Null and empty fail. Any other text passes this rule, including whitespace alone,
            // because its format is not checked here.
            return (!string.IsNullOrEmpty(objectToValidate.AgentIataCode));
        }
    }
}
