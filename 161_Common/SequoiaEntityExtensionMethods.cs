/*
 * Exposes on-demand validation as an extension method on any ISequoiaEntity, handing the entity
 * and validation context to the shared ValidationRuleRunner instance and returning whatever errors
 * it yields.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Validation
{
	
    public static class SequoiaEntityExtensionMethods
    {
        public static IEnumerable<IValidationError> Validate(this ISequoiaEntity objectToValidate, IValidationContext context)
        {
            return ValidationRuleRunner.Instance.DoOnDemandValidation(objectToValidate, context);
        }

        /// <summary>
        /// Internal overload that also forwards a caller-supplied rule state bag to the runner.
        /// </summary>
        internal static IEnumerable<IValidationError> Validate(this ISequoiaEntity objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            return ValidationRuleRunner.Instance.DoOnDemandValidation(objectToValidate, context, ruleStateBag);
        }
    }
}
