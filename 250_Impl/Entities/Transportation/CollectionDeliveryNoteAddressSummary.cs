/*
 * Holds a name, code and Eori value for an address, keyed by a Guid, as a plain mutable object
 * with auto-properties and no validation or logic.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    public class CollectionDeliveryNoteAddressSummary : ICollectionDeliveryNoteAddressSummary
    {
        #region Implementation Of ICollectionDeliveryNoteAddressSummary

        /// <summary>
        /// Independent of Id below; setting one never updates the other.
        /// </summary>
        public Guid PrimaryKey
        {
            get;
            set;
        }
        
        public string Name
        {
            get;
            set;
        }

        public string Code
        {
            get;
            set;
        }

        public string Eori
        {
            get;
            set;
        }
        #endregion

        #region Implementation Of ISequoiaEntity

        public Guid Id
        {
            get;
            set;
        }

        /// <summary>
        /// Assigning Parent does not register this object with the parent.
        /// </summary>
        public ISequoiaEntity Parent
        {
            get;
            set;
        }

        #endregion
    }
}
