using System;
using PostSharp.Aspects;
using PostSharp.Extensibility;

namespace CYRETIX.Sequoia.Common.Domain.Audit
{
    /// <summary>
    /// Marks an entity (all its properties) or one property as audited, under the given name.
    /// A PostSharp aspect: it is not woven in this build (stubs/PostSharp), so it only marks.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    [MulticastAttributeUsage(MulticastTargets.Class | MulticastTargets.Property)]
    public class AuditableAttribute : LocationInterceptionAspect
    {
        public AuditableAttribute()
        {
        }

        public AuditableAttribute(string auditName)
        {
            AuditName = auditName;
        }

        /// <summary>
        /// The name the change is audited under; the property's own name when not given.
        /// </summary>
        public string AuditName { get; private set; }
    }
}
