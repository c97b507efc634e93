/*
 * A serializable inventory entity. It groups receipts and release notes as lists of interfaces,
 * and it refers to the related delivery, shed, receipt and warehouse location records by Guid id.
 * Each property carries an Auditable attribute whose string repeats the property's name. The class
 * holds no logic, so it does not check that the ids, lookups and counts agree.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using PostSharp.Aspects;
using CYRETIX.Sequoia.Common.Domain.Validation.Aspects;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Quanebex
{
    /// <summary>
    /// This object represents a QUANEBEX inventory.
    /// </summary>
    [Serializable]
    public class QuanebexInventory : IQuanebexInventory
    {
        #region IQuanebexInventory Members

        /// <summary>
        /// The Auditable string is a literal copy of the property name. Renaming the property does
        /// not update it. The lists are never initialised, so they are null until a caller assigns
        /// them.
        /// </summary>
        [Auditable("QuanebexInventoryReceipts")]
        public IList<IQuanebexInventoryReceipt> QuanebexInventoryReceipts { get; set; }

        [Auditable("QuanebexReleaseNotes")]
        public IList<IQuanebexReleaseNote> QuanebexReleaseNotes { get; set; }

        [Auditable("ExpectedOn")]
        public DateTime? ExpectedOn { get; set; }

        /// <summary>
        /// ReceivedOn is non-nullable while ExpectedOn is nullable. An unset receipt date therefore
        /// reads as default(DateTime) rather than null.
        /// </summary>
        [Auditable("ReceivedOn")]
        public DateTime ReceivedOn { get; set; }

        [Auditable("QuanebexDeliveryId")]
        public Guid? QuanebexDeliveryId { get; set; }

        [Auditable("QuanebexShedId")]
        public Guid? QuanebexShedId { get; set; }

        [Auditable("IsVerified")]
        public Boolean IsVerified { get; set; }

        [Auditable("QuanebexReceiptId")]
        public Guid QuanebexReceiptId { get; set; }

        /// <summary>
        /// PiecesDeclared is a required int, but PiecesReceived may be null. Nothing here compares
        /// the two counts.
        /// </summary>
        [Auditable("PiecesDeclared")]
        public Int32 PiecesDeclared { get; set; }

        [Auditable("PiecesReceived")]
        public Int32? PiecesReceived { get; set; }

        /// <summary>
        /// WarehouseLocationReference and QuanebexWarehouseLocationId are independent. Setting one
        /// does not update the other.
        /// </summary>
        [Auditable("WarehouseLocationReference")]
        public String WarehouseLocationReference { get; set; }

        /// <summary>
        /// Shed holds a lookup object alongside the separate QuanebexShedId Guid, and the class
        /// does not keep the two consistent.
        /// </summary>
        [Auditable("Shed")]
        public IShedLookup Shed { get; set; }

        [Auditable("TraderReferences")]
        public IList<String> TraderReferences { get; set; }

        [Auditable("Reference")]
        public String Reference { get; set; }

        [Auditable("QuanebexWarehouseLocationId")]
        public Guid QuanebexWarehouseLocationId { get; set; }

        [Auditable("CreatedBy")]
        public String CreatedBy { get; set; }

        #endregion

        #region ISequoiaEntity Members

        [Auditable("Id")]
        public Guid Id { get; set; }

        #endregion

        #region IUniqueIdentifier Members

        [Auditable("Parent")]
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        #endregion
    }
}
