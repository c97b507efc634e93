/*
 * Method attribute that names a property and records whether the marked method returns a
 * collection. Both values are set once through a constructor and have private setters.
 */
using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel.Attributes
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Method)]
    public class ReadOnlyAddMethodAttribute : Attribute
    {
        public ReadOnlyAddMethodAttribute(string propertyName)
        {
            PropertyName = propertyName;
            // The one-argument form always records false; use the second constructor to mark a
            // method that returns a collection.
            ReturnsCollection = false;
        }

        public ReadOnlyAddMethodAttribute(string propertyName, bool returnsCollection)
        {
            PropertyName = propertyName;
            ReturnsCollection = returnsCollection;
        }

        public string PropertyName
        {
            get;
            private set;
        }

        public bool ReturnsCollection
        {
            get;
            private set;

        }
    }
}
