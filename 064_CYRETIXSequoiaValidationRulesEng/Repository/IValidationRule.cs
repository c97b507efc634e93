/*
 * Describes one rule as plain data; correlations reference it by its Guid identifier, and its
 * expression is held as text.
 */
namespace CYRETIX.Sequoia.ValidationRulesEngine.Repository
{
    using System;

    public interface IValidationRule
    {
        Guid Identifier { get; set; }

        string PropertyPath { get; set; }

        string RuleName { get; set; }

        string ErrorMessage { get; set; }

        string Expression { get; set; }

        ValidationSeverity Severity { get; set; }
    }
}
