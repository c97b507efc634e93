/*
 * Gives a List of validation rules for a named validation context.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.BusinessObjectModel.Validation
{
    public interface IValidationRuleProvider
    {
        List<IValidationRule> GetRules(string validationContext);
    }
}
