/*
 * Ties a named validation context to the identifiers of the rules that belong to it.
 */
namespace CYRETIX.Sequoia.ValidationRulesEngine.Repository
{
    using System;
    using System.Collections.Generic;

    public interface IValidationContextCorrelation
    {
        string ValidationContextName { get; set; }

        IList<Guid> RuleIdentifiers { get; set; }
    }
}
