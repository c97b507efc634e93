/*
 * Entity row linking a Badge to a Gateway under a message address, with audit fields for creation
 * time and creator. The internal Create factory sets the relations, the address and the audit
 * stamps in one pass. IsDefault gives callers a read-only view of an inherited flag.
 */
using System;
using System.Data;
using System.Security.Principal;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    [Serializable]
    public sealed class BadgeGateway : BadgeGatewayDataRow, IModifiedByNameAndTimeStamp
    {
        // No public default constructor so the object cannot be created without a parameter.
        private BadgeGateway()
            : this(null)
        {
        }

		public BadgeGateway(DataRowBuilder pRowBuilder) : 
            base(pRowBuilder)
        {
        }

        public bool IsDefault
        {
            get { return IsDefaultInternal; }
        }

        /// <summary>
        /// The row is created under the badge's PersistenceManager, so badge must not be null.
        /// </summary>
        internal static BadgeGateway Create(Badge badge, Gateway gateway, String messageAddress)
        {
            var item = CyretixBusinessObject.Create<BadgeGateway>(badge.PersistenceManager);
            item.Badge = badge;
            item.Gateway = gateway;
            // Uses local time rather than UTC.
            item.CreatedOn = DateTime.Now;
            item.MessageAddress = messageAddress;
            // If no Windows identity is returned, CreatedBy is left unset.
            WindowsIdentity winId = WindowsIdentity.GetCurrent();
            if (winId != null)
                item.CreatedBy = winId.Name;
            return item;
        } 
    }
}
