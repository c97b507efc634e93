/*
 * Validates the regulated agents attached to a consignment security declaration by running each
 * agent's own validation and prefixing each resulting error with that agent's role. The issuing
 * agent is checked first, then the received-from agent, then each other agent in list order.
 * Results are yielded lazily as they arise, and every agent's validation gets the same context and
 * rule state bag.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Csd
{
    public class RegulatedAgentPseudoRule : OnDemandValidationRuleBase<IConsignmentSecurityDeclaration>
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

        /// <summary>
        /// The rule has no message of its own, because every error it yields takes its text from an
        /// agent's result.
        /// </summary>
        public override string ErrorMessage
        {
            get { return null; }
        }

        public override bool DoValidation(IConsignmentSecurityDeclaration objectToValidate, IValidationContext context)
        {
            // This throws if it is called, and the rule's results come only from the overridden
            // Validate below.
            throw new System.NotSupportedException();
        }

        public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            var csd = objectToValidate as IConsignmentSecurityDeclaration;
            // Anything that is not a declaration yields no errors instead of failing.
            if (csd == null)
            {
                yield break;
            }

            if (csd.RegulatedAgent != null)
            {
                var issuingRegulatedAgentResults = csd.RegulatedAgent.Validate(context, ruleStateBag);
                foreach (var result in issuingRegulatedAgentResults)
                {
                    yield return SanitizeErrorMessage(result, "Issuing Regulated Entity");
                }
            }

            if (csd.ReceivedFromRegulatedAgent != null)
            {
                var receivedFromRegulatedAgentResults = csd.ReceivedFromRegulatedAgent.Validate(context, ruleStateBag);
                foreach (var result in receivedFromRegulatedAgentResults)
                {
                    yield return SanitizeErrorMessage(result, "Received From Regulated Entity");
                }
            }

            // A null list is skipped, and an empty list yields nothing.
            if (csd.OtherRegulatedAgents != null)
            {
                foreach (var otherRegulatedAgent in csd.OtherRegulatedAgents)
                {
                    var otherRegulatedAgentsResults = otherRegulatedAgent.Validate(context, ruleStateBag);
                    foreach (var result in otherRegulatedAgentsResults)
                    {
                        yield return SanitizeErrorMessage(result, "Other Regulated Party");
                    }
                }
            }
        }

        private IValidationError SanitizeErrorMessage(IValidationError validationError, string prefix)
        {
            // Builds a new error with the role as a prefix and keeps the type and rule name. For
            // example, the role "Other Regulated Party" and the message "Expired" give "Other
            // Regulated Party: Expired".
            var newErrorMessage = string.Format(
                "{0}: {1}",
                prefix,
                validationError.ErrorMessage);

            return new ValidationError(
                validationError.ErrorType,
                newErrorMessage,
                validationError.RuleName);
        }
    }
}
