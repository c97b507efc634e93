using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Commands.Common.Attributes
{
    /// <summary>
    /// Marks a property whose value may not be null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class NotNullableAttribute : Attribute
    {
    }
}
