/*
 * Contract for a rule run on request, declaring its validation types, level and properties.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand
{
    public interface IOnDemandValidationRule
    {
        IEnumerable<ValidationType> ValidationTypes { get; }
        ValidationLevel ValidationLevel { get; }
        IList<string> ApplicablePropertyNames { get; }
        /// <summary>
        /// The state bag is passed in by the caller.
        /// </summary>
        IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag);
    }
}
