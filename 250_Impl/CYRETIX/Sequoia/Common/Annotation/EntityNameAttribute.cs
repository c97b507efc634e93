using System;

namespace CYRETIX.Sequoia.Common.Annotation
{
    /// <summary>
    /// Names the entity a class stands for.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class EntityNameAttribute : Attribute
    {
        public EntityNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
