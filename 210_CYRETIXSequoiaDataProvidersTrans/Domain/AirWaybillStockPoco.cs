/*
 * Maps one row of [Transportation].[AirWaybillStock]: an air waybill number held under an air
 * carrier and keyed by a caller-assigned Guid. Key, UsedOn and ReservedOn are nullable, so they
 * stay NULL until a caller sets them, while CreatedOn is always written.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    [TableName("[Transportation].[AirWaybillStock]")]
    [PrimaryKey("AirWaybillStockID", autoIncrement = false)]
    public class AirWaybillStockPoco
    {
        [Column("AirWaybillStockID")]
        public Guid AirWaybillStockId { get; set; }

        [Column("AirCarrierID")]
        public Guid AirCarrierId { get; set; }

        [Column("Key")]
        public Nullable<Guid> Key { get; set; }

        [Column("AirWaybillNumber")]
        public string AirWaybillNumber { get; set; }

        [Column("UsedOn")]
        public Nullable<DateTime> UsedOn { get; set; }

        [Column("ReservedOn")]
        public Nullable<DateTime> ReservedOn { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }
    }
}
