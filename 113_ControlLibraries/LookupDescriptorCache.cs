/*
 * Maps a lookup descriptor name, taken from a DisplayName attribute, to a LookupDescriptorBase
 * instance, and defines that base class. Only the Empty descriptor is kept in the dictionary. Any
 * other name is resolved by a reflection scan on every call, and a name with no match yields
 * Empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace CYRETIX.Sequoia.Controls.WinForms
{
    /// <summary>
    /// Caches lookup descriptors by their display name.
    /// </summary>
    internal static class LookupDescriptorCache
    {
        static readonly Dictionary<string, LookupDescriptorBase> m_LookupStyleDictionary;

        #region Class Constructors
        static LookupDescriptorCache()
        {
            m_LookupStyleDictionary = new Dictionary<string, LookupDescriptorBase> { { "Empty", new EmptyLookupDescriptor() }, };
        }
        #endregion
        internal static LookupDescriptorBase GetLookupDescriptor(string key)
        {
            // Non-Empty keys are not stored after creation, so each call with one builds a new
            // instance.
            return m_LookupStyleDictionary.ContainsKey(key) ? m_LookupStyleDictionary[key] : CreateInstance(key);  
        }

        /// <summary>
        /// Creates an instance of the lookup descriptor whose display name matches.  
        /// </summary>
        /// <param name="className">The display name of the lookup descriptor to create.</param>
        /// <returns>The matching lookup descriptor, or the empty descriptor if none matches.</returns>
        private static LookupDescriptorBase CreateInstance(string className)
        {
            Assembly assembly = Assembly.GetCallingAssembly();
            Type[] types = assembly.GetTypes();
            foreach (Type type in types)
            {
                object[] attributes = type.GetCustomAttributes(typeof(DisplayNameAttribute), true);
                // A type matches when its first DisplayName equals the name exactly and it derives
                // from LookupDescriptorBase; the first matching type in the assembly's type order
                // wins.
                if (attributes.Length > 0 && ((DisplayNameAttribute)attributes[0]).DisplayName == className && type.IsSubclassOf(typeof(LookupDescriptorBase)))
                {
                    return (LookupDescriptorBase)System.Activator.CreateInstance(type);
                }
            }
            // Unmatched names fall back to Empty instead of null, so callers always receive a
            // descriptor.
            return Empty;
        }

        internal static LookupDescriptorBase Empty
        {
            get { return m_LookupStyleDictionary["Empty"]; }
        }
    }

    internal abstract class LookupDescriptorBase
    {
        public string RegEx { get; set; }
        public string BoundPropertyName { get; set; }
        public string DisplayPropertyName { get; set; }
        public int MaxLength { get; set; }
        public string Name
        {
            get
            {
                object[] attributes = GetType().GetCustomAttributes(typeof(DisplayNameAttribute), true);
                // Uses the same DisplayName that CreateInstance matches on, so setting a name and
                // reading it back gives the same string; an undecorated subclass reports an empty
                // string.
                return attributes.Length == 0 ? string.Empty : ((DisplayNameAttribute)attributes[0]).DisplayName;
            }
        }

        public virtual FensaFen.Persistence.Rdb.RdbQuery MakeLookupQuery(string value)
        {
            // A descriptor with no bound property produces no query at all.
            return string.IsNullOrEmpty(BoundPropertyName) ? null : new FensaFen.Persistence.Rdb.RdbQuery(BoundType, BoundPropertyName, FensaFen.Persistence.EntityQueryOp.EQ, value);
        }

        public Type BoundType { get; set; }
    }
}
