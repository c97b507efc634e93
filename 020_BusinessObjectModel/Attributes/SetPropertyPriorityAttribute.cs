/*
 * Marker attribute for properties only; it holds no data of its own.
 */
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel.Attributes
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Property)]
    public class SetPropertyPriorityAttribute : Attribute
    {
    }
}
