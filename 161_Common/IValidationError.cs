/*
 * Describes one validation failure by its severity level, message, the name of the rule that
 * raised it and the property names it concerns.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Validation
{
    /// <summary>
    /// Represents a single validation error.
    /// </summary>
    public interface IValidationError
    {
        ValidationLevel ErrorType { get; }
        string ErrorMessage { get; }
        string RuleName { get; }
        IEnumerable<string> ApplicablePropertyNames { get; }
    }
}
