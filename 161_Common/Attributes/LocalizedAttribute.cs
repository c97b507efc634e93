using System;

namespace CYRETIX.Sequoia.Common.Domain.Validation.Attributes
{
    /// <summary>
    /// Names the resource that holds a member's localised text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class LocalizedAttribute : Attribute
    {
        public LocalizedAttribute(Type resourceType, string resourceName)
        {
            ResourceType = resourceType;
            ResourceName = resourceName;
        }

        public Type ResourceType { get; private set; }

        public string ResourceName { get; private set; }
    }
}
