/*
 * Resolves business object type names to Type objects under the BusinessObjectModel namespace
 * prefix and caches each lookup in a dictionary guarded by a lock.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.BusinessObjectModel.Validation
{
    public static class ValidationHelperTypeCache
    {
        private static readonly Dictionary<string, Type> m_Types = new Dictionary<string, Type>();

        public static Type RetrieveType(string objectName)
        {
            Type type;

            lock (m_Types)
            {
                // The key is the untrimmed name while the lookup trims it. A failed lookup stores
                // null, so later calls for that name return null without retrying.
                if (!m_Types.TryGetValue(objectName, out type))
                {
                    type = Type.GetType("CYRETIX.Sequoia.BusinessObjectModel." + objectName.Trim());
                    m_Types.Add(objectName, type);
                }
            }
            return type;
        }
    }
}
