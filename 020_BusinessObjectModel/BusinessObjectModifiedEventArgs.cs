/*
 * Extends property-change event data with a second object, so handlers get both the property name
 * and the object passed in.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public class BusinessObjectModifiedEventArgs : PropertyChangedEventArgs
    {
        /// <summary>
        /// Set only by the constructor and read-only afterwards, because the setter is private.
        /// </summary>
        public object RealSender { get; private set; }

        public BusinessObjectModifiedEventArgs(string propertyName, object realSender)
            : base(propertyName)
        {
            RealSender = realSender;
        }
    }
}
