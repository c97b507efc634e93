using System;

namespace CYRETIX.Sequoia.Common.Domain.Validation.Attributes
{
    /// <summary>
    /// Marks a rule member that does not read the rule state bag.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
    public sealed class SuppressStateBagValidationAttribute : Attribute
    {
    }
}
