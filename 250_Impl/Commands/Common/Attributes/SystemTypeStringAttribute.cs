using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Commands.Common.Attributes
{
    /// <summary>
    /// Names the system type (e.g. an enum) whose value a string property holds.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class SystemTypeStringAttribute : Attribute
    {
        public SystemTypeStringAttribute(string typeName)
        {
            TypeName = typeName;
        }

        public string TypeName { get; private set; }
    }
}
