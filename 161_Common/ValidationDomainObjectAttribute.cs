using System;

namespace CYRETIX.Sequoia.Common.Domain.Validation
{
    /// <summary>
    /// Names the domain object (entity interface) a rule validates.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ValidationDomainObjectAttribute : Attribute
    {
        public ValidationDomainObjectAttribute(string domainObjectName)
        {
            DomainObjectName = domainObjectName;
        }

        public string DomainObjectName { get; private set; }
    }
}
