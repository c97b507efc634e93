/*
 * Maps one row of the [Dep].[DepResponse] table for PetaPoco, linking it to a header row through
 * the DepHeaderId value.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Dep.PetaPoco.Domain
{
    [TableName("[Dep].[DepResponse]")]
    [PrimaryKey("DepResponseID", autoIncrement = false)]
    public class DepResponsePoco
    {
        [Column("DepResponseID")]
        public Guid DepResponseId { get; set; }
        [Column("DepHeaderID")]
        public Guid DepHeaderId { get; set; }
        [Column("IcsCodeID")]
        public Guid IcsCodeId { get; set; }
        [Column("EntryRouteID")]
        public Guid EntryRouteId { get; set; }
        [Column("StatusOfExportEntryID")]
        public Guid StatusOfExportEntryId { get; set; }
        /// <summary>
        /// This date and ResponseDateTime are non-nullable, unlike the header's dates, so each is
        /// DateTime.MinValue when not set.
        /// </summary>
        [Column("GoodsArrivalDateTime")]
        public DateTime GoodsArrivalDateTime { get; set; }
        [Column("EpuNUmber")]
        public string EpuNUmber { get; set; }
        [Column("ResponseDateTime")]
        public DateTime ResponseDateTime { get; set; }
    }
}
