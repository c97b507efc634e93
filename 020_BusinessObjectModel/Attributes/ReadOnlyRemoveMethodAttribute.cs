/*
 * Method attribute that records one property name, given to its constructor and readable
 * afterwards but never changed, since the setter is private.
 */
using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel.Attributes
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Method)]
    public class ReadOnlyRemoveMethodAttribute : Attribute
    {
        public ReadOnlyRemoveMethodAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName
        {
            get;
            private set;
        }
    }
}
