/*
 * Supplies the on-demand rules for one type, given a validation context.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand
{
    public interface IOnDemandValidationRuleProvider
    {
        Type TypeRulesAreProvidedFor { get; }
        IEnumerable<IOnDemandValidationRule> GetValidationRules(IValidationContext context);
    }
}
