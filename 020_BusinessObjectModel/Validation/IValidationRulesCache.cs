/*
 * Returns the validation rules for a context string as an IEnumerable.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.BusinessObjectModel.Validation
{
    public interface IValidationRulesCache
    {
        IEnumerable<IValidationRule> GetRules(string validationContext);
    }
}
