/*
 * Marker attribute for classes and properties that carries two flags, ComplexField and
 * AlwaysSerialize. Both are fixed at construction and default to false when a constructor leaves
 * them out.
 */
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel.Attributes
{

    [Serializable]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class CYRETIXIncludeInTemplateAttribute : Attribute
    {
        private readonly bool m_ComplexField;
        public bool ComplexField
        {
            get { return m_ComplexField; }
        }

        /// <summary>
        /// Only the two-argument constructor assigns this; the other two constructors leave it
        /// false.
        /// </summary>
        public bool AlwaysSerialize { get; private set; }

        public CYRETIXIncludeInTemplateAttribute()
        {
        }

        public CYRETIXIncludeInTemplateAttribute(bool complexField)
        {
            m_ComplexField = complexField;
        }

        public CYRETIXIncludeInTemplateAttribute(bool complexField, bool alwaysSerialize)
        {
            m_ComplexField = complexField;
            AlwaysSerialize = alwaysSerialize;
        }



    }
}
