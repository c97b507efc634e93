/*
 * Pairs a rule with its runnable form, a delegate taking an object array and returning a bool, and
 * the type it expects.
 */
namespace CYRETIX.Sequoia.ValidationRulesEngine.Validate
{
    using System;
    using CYRETIX.Sequoia.ValidationRulesEngine.Repository;

    public interface IValidationContext
    {
        Func<object[], bool> ValidationExpression { get; set; }

        Type ExpectedType { get; set; }

        IValidationRule OriginalValidationRule { get; set; }
    }
}
