/*
 * Maps the CustomsWarehouse StockItemDocument table: one supporting document reference per row,
 * linked to a stock item by StockItemID, with optional status, expiry, quantity, units and issuing
 * details.
 */
using CYRETIX.Common.DataAccess.PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
    using CYRETIX.Sequoia.Common.Query;
    using global::PetaPoco;
    using System;
    using Group = CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;

    /// <summary>
    /// StockItemDocument Document Poco
    /// </summary>
    [TableName("[CustomsWarehouse].[StockItemDocument]")]
    [PrimaryKey("StockItemDocumentID", autoIncrement = false)]
    public class StockItemDocumentPoco
    {
        /// <summary>
        /// Not auto-incremented, so the caller assigns this key before insert.
        /// </summary>
        [Column("StockItemDocumentID")]
        public Guid StockItemDocumentId { get; set; }

        [Column("StockItemID")]
        public Guid StockItemId { get; set; }

        [Column("DocumentCode")]
        public string DocumentCode { get; set; }

        [Column("DocumentReference")]
        public string DocumentReference { get; set; }

        [Column("DocumentStatus")]
        public string DocumentStatus { get; set; }

        /// <summary>
        /// Nullable so a document without an expiry stores NULL.
        /// </summary>
        [Column("DocumentExpiryDate")]
        public DateTime? DocumentExpiryDate { get; set; }

        [Column("Part")]
        public string Part { get; set; }

        /// <summary>
        /// Quantity is a double here, unlike the decimal quantities on stock items, so values
        /// passing through it are binary floating point and may not round-trip exact decimal
        /// amounts.
        /// </summary>
        [Column("Quantity")]
        public double? Quantity { get; set; }

        [Column("Reason")]
        public string Reason { get; set; }

        [Column("Units")]
        public string Units { get; set; }

        [Column("IssuingAuthority")]
        public string IssuingAuthority { get; set; }
    }
}
