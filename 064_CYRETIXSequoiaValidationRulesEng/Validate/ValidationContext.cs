/*
 * Holds one rule's compiled delegate, the type it was compiled for and the repository rule it came
 * from.
 */
using System;
using Repository = CYRETIX.Sequoia.ValidationRulesEngine.Repository;

namespace CYRETIX.Sequoia.ValidationRulesEngine.Validate
{
    public class ValidationContext : IValidationContext
    {
        public Func<object[], bool> ValidationExpression { get; set; }
        public Type ExpectedType { get; set; }
        public Repository.IValidationRule OriginalValidationRule { get; set; }
    }
}
