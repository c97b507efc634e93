/*
 * Extends the public repository with lookup of runnable validation contexts by context name, and
 * with clearing.
 */
namespace CYRETIX.Sequoia.ValidationRulesEngine.Repository
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.ValidationRulesEngine.Validate;

    public interface IInternalValidationRuleRepository : IValidationRuleRepository
    {
        IList<IValidationContext> GetRulesToRun(string context);

        void Clear();
    }
}
