/*
 * Holds a collection or delivery note's fields as plain auto-properties for a view to bind to,
 * next to the wrapped persistence entity. Entity and every data property carry the
 * DomainObjectAspect attribute. The class holds no logic of its own, so any behaviour tied to
 * reading or writing these properties comes from whatever processes those attributes.
 */
using System;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.AopPatterns.DomainObjectAspects;
using CYRETIX.Sequoia.Common.AopPatterns.SequoiaEntity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    /// <summary>
    /// For insert, update, delete and other changes to entity,
    /// use the ISequoiaEntityWrapper interface. Never use the entity you wrapped directly unsless you want to bypass
    /// the AOP features like notification, validation, logging, etc.
    /// </summary>
    public class DeliveryNoteViewObject : ICollectionDeliveryNoteViewObject
    {
        #region ISequoiaEntityWrapper Members

        /// <summary>
        /// The wrapped persistence object; the class summary says changes should go through the
        /// wrapper rather than through this entity directly.
        /// </summary>
        [DomainObjectAspect]
        public IEntity Entity
        {
            get; set;
        }

        #endregion

        #region IHasDirtyData Members

        /// <summary>
        /// A plain settable flag; nothing in this class sets it.
        /// </summary>
        public bool IsDirty
        {
            get; set;
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region ICollectionDeliveryNoteViewObject Members

        [DomainObjectAspect]
        public IAccountLookup Consignee
        {
            get; set;
        }

        /// <summary>
        /// Nullable, so a note can exist with no site set.
        /// </summary>
        [DomainObjectAspect]
        public Guid? SiteId
        {
            get; set;
        }

        [DomainObjectAspect]
        public string Reference
        {
            get; set;
        }

        [DomainObjectAspect]
        public DateTime? CollectionDeliveryDate
        {
            get; set;
        }

        /// <summary>
        /// Only this property also carries ChangeTrackerAspect, naming IsDirtyChangeTacker as its
        /// tracker type; the time is a free string, separate from the nullable date above.
        /// </summary>
        [DomainObjectAspect]
        [ChangeTrackerAspect(typeof(IsDirtyChangeTacker))]
        public string CollectionDeliveryTime
        {
            get; set;
        }

        [DomainObjectAspect]
        public string CustomerReference
        {
            get; set;
        }

        [DomainObjectAspect]
        public string OurReference
        {
            get; set;
        }

        [DomainObjectAspect]
        public string TransportCompany
        {
            get; set;
        }
        #endregion
    }
}
