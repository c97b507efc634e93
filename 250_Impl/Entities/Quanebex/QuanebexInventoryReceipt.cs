/*
 * Records one receipt of a Quanebex inventory at a warehouse location, with the piece count
 * received, the location reference, and a list of inventory releases.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using PostSharp.Aspects;
using CYRETIX.Sequoia.Common.Domain.Audit;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Quanebex
{
    /// <summary>
    /// This object represents a QuanebexInventoryReceipt.
    /// </summary>
    public class QuanebexInventoryReceipt : IQuanebexInventoryReceipt
    {
        #region IQuanebexInventoryReceipt Members

        public Guid QuanebexReceiptId { get; set; }

        public Guid QuanebexInventoryId { get; set; }

        public Guid QuanebexWarehouseLocationId { get; set; }

        public int? PiecesReceived { get; set; }

        public string WarehouseLocationReference { get; set; }

        /// <summary>
        /// The class never creates this list, so it is null until assigned, and the property
        /// carries Auditable with the name QuanebexInventoryReleases.
        /// </summary>
        [Auditable("QuanebexInventoryReleases")]
        public IList<IQuanebexInventoryRelease> QuanebexInventoryReleases { get; set; }

        #endregion

        #region ISequoiaEntity Members

        public Guid Id { get; set; }

        #endregion

        #region IUniqueIdentifier Members

        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        #endregion


        #region BaseEntity Members
        /// <summary>
        /// ModifiedBy and ModifiedOn are non-nullable, so they read Guid.Empty and
        /// DateTime.MinValue until set.
        /// </summary>
        public Guid ModifiedBy { get; set; }

        public bool IsDeleted { get; set; }

        public DateTime ModifiedOn { get; set; }

        #endregion


    }
}
