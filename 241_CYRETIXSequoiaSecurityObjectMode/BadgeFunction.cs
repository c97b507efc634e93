/*
 * Entity row pairing a Badge with a BadgeFunctions record. The internal Create factory builds it
 * and sets both parent relations, which fills the row's BadgeID and BadgeFunctionsID columns
 * unless an interceptor handles the set.
 */
using System;
using System.Data;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    [Serializable]
    public sealed class BadgeFunction : BadgeFunctionDataRow
    {
        // No public default constructor so the object cannot be created without a parameter.
        private BadgeFunction()
            : this(null)
        {
        }

        public BadgeFunction(DataRowBuilder pRowBuilder) :
            base(pRowBuilder)
        {
        }

        /// <summary>
        /// The item is created under the badge's PersistenceManager, so a null badge throws before
        /// any field is set.
        /// </summary>
        internal static BadgeFunction Create(Badge badge, BadgeFunctions function)
        {
            var item = CyretixBusinessObject.Create<BadgeFunction>(badge.PersistenceManager);
            item.Badge = badge;
            item.BadgeFunctions = function;
            return item;
        }
    }
}
