// Written for the build: the view-object attributes that 129's template view object carries (display name and order resolved
// from the resource base it names, read-only and editor visibility flags); nothing in the source reads them yet.
using System;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityViewAttributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class LegacySequoiaEntityViewAttribute : Attribute
    {
        public LegacySequoiaEntityViewAttribute(Type entityType)
        {
            EntityType = entityType;
        }

        public Type EntityType { get; private set; }
        public int DisplayOrder { get; set; }
        public string ResourceBaseName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class LegacySequoiaEntityAttribute : Attribute
    {
        public string DisplayName { get; set; }
        public bool ReadOnly { get; set; }
        public bool EditorVisible { get; set; }
        public bool ReadOnlyLogicalValue { get; set; }
    }
}
