#region Using
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Quanebex
{
    /// <summary>
    /// The IETSF Inter Shed Removal Entity.
    /// </summary>
    public class QuanebexInterShedRemoval : IQuanebexInterShedRemoval
    {
        #region Properties

        /// <summary>
        /// The parent entity.
        /// </summary>
        /// <value>
        /// The parent.
        /// </value>
        public ISequoiaEntity Parent { set; get; }

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public Guid Id { set; get; }

        /// <summary>
        /// Gets or sets the Quanebex Inventory Id.
        /// </summary>
        /// <value>
        /// The quanebex inventory id.
        /// </value>
        public Guid QuanebexInventoryId { get; set; }

        /// <summary>
        /// Gets or sets the ShedId.
        /// </summary>
        /// <value>
        /// The shed id.
        /// </value>
        public Guid ShedId { get; set; }

        /// <summary>
        /// Date the record was created.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// User that created the record.
        /// </summary>
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// Date the record was modified.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// User that modified the record.
        /// </summary>
        public Guid? ModifiedBy { get; set; }
        #endregion
    }
}
