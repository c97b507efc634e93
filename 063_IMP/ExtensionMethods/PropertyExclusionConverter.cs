/*
 * Serialises objects of one given type as a dictionary of their public properties. It omits the
 * listed property names and, if asked, properties whose value is null. JavaScriptSerializer
 * applies it to the type reported by SupportedTypes. Only the writing direction works, because
 * Deserialize throws.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Web.Script.Serialization;

namespace CYRETIX.Common.ExtensionMethods
{
    public class PropertyExclusionConverter : JavaScriptConverter
    {
        readonly List<string> m_PropertiesToIgnore;
        readonly Type m_Type;
        readonly bool m_IgnoreNulls;

        public PropertyExclusionConverter(Type type, List<string> propertiesToIgnore, bool ignoreNulls)
        {
            m_IgnoreNulls = ignoreNulls;
            m_Type = type;
            // A null list becomes empty, so Serialize can call Contains without a null check.
            m_PropertiesToIgnore = propertiesToIgnore ?? new List<string>();
        }

        public PropertyExclusionConverter(Type type, bool ignoreNulls)
            : this(type, null, ignoreNulls)
        {
        }

        public override IEnumerable<Type> SupportedTypes
        {
            get
            {
                // A single-entry read-only list holding the type passed to the constructor.
                return new ReadOnlyCollection<Type>(new List<Type>(new[] { m_Type }));
            }
        }

        public override IDictionary<string, object> Serialize(object obj, JavaScriptSerializer serializer)
        {
            var returnValue = new Dictionary<string, object>();

            if (obj == null)
            {
                return returnValue;
            }

            // Properties come from the runtime type of obj, not from m_Type. Name matching is
            // exact and case-sensitive, and each kept property's getter is called twice.
            var props = obj.GetType().GetProperties();
            foreach (var prop in props)
            {
                if (!m_PropertiesToIgnore.Contains(prop.Name))
                {
                    if (!m_IgnoreNulls || prop.GetValue(obj, null) != null)
                    {
                        returnValue.Add(prop.Name, prop.GetValue(obj, null));
                    }
                }
            }

            return returnValue;
        }

        public override object Deserialize(IDictionary<string, object> dictionary, Type type, JavaScriptSerializer serializer)
        {
            // Reading JSON back through this converter always throws NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
