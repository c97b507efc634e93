using System;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    /// <summary>
    /// Published (as XML, operation "InvalidateLookupCache") when the lookups of a type have changed;
    /// each lookup cache drops what it holds of the type named by AssemblyQualifiedName.
    /// </summary>
    [Serializable]
    public class InvalidateCacheArgs
    {
        public InvalidateCacheArgs()
        {
        }

        public InvalidateCacheArgs(Type lookupType)
        {
            AssemblyQualifiedName = lookupType.AssemblyQualifiedName;
        }

        public string AssemblyQualifiedName { get; set; }
    }
}
