/*
 * Collects the broken rules from one validation run, starting as an empty list.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.ValidationRulesEngine.Validate
{
    public class ValidationResults : IValidationResults
    {
        public IList<IValidationResult> BrokenValidationRules { get; set; } = new List<IValidationResult>();
    }
}
