using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    /// <summary>
    /// Implementation of <see cref="ICollectionDeliveryNoteSummary"/>.
    /// </summary>
    public class CollectionDeliveryNoteSummary : ICollectionDeliveryNoteSummary
    {
        #region ICollectionDeliveryNoteSummary Members

        /// <summary>
        /// Gets or sets the collection delivery note identifier.
        /// </summary>
        /// <value>The collection delivery note identifier.</value>
        public IEntityIdentifier CollectionDeliveryNoteIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        /// <value>The reference.</value>
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets the collect from.
        /// </summary>
        /// <value>The collect from.</value>
        public string CollectFrom { get; set; }

        /// <summary>
        /// Gets or sets the deliver to.
        /// </summary>
        /// <value>The deliver to.</value>
        public string DeliverTo { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>The created on.</value>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>The created by.</value>
        public string CreatedBy { get; set; }
        #endregion
        
        #region ISequoiaEntity Members

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>The parent.</value>
        public ISequoiaEntity Parent { get; set; }

        #endregion
    }
}
