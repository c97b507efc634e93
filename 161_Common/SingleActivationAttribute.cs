using System;

namespace CYRETIX.Sequoia.Common.Domain.Validation
{
    /// <summary>
    /// Marks a rule of which one instance serves every validation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SingleActivationAttribute : Attribute
    {
    }
}
