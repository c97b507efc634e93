/*
 * Makes Type-keyed collections treat types as equal when their simple names match, ignoring
 * namespace and assembly.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Factories
{
    internal class TypeEqualityComparer : IEqualityComparer<Type>
    {
        /// <summary>
        /// Only Name is compared, so List&lt;int&gt; and List&lt;string&gt;, both named List`1,
        /// count as equal, and null arguments throw.
        /// </summary>
        public bool Equals(Type x, Type y)
        {
            return x.Name.Equals(y.Name);
        }

        /// <summary>
        /// Hashing uses the same Name, which keeps it consistent with Equals for use in
        /// dictionaries and sets.
        /// </summary>
        public int GetHashCode(Type obj)
        {
            return obj.Name.GetHashCode();
        }
    }
}
