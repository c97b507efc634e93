/*
 * Maps a row of [CustomsWarehouse].[Authorisation] through PetaPoco: a warehouse authorisation
 * with its name, common storage and LCP removal permissions, and an active date range.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Models
{
    [TableName("[CustomsWarehouse].[Authorisation]")]
    [PrimaryKey("AuthorisationID", autoIncrement = false)]
    public class CustomsWarehouseAuthorisationPoco
    {
        [Column("AuthorisationID")]
        public Guid AuthorisationId { get; set; }
        [Column("WarehouseAuthorisation")]
        public string WarehouseAuthorisation { get; set; }
        [Column("WarehouseName")]
        public string WarehouseName { get; set; }
        [Column("AllowCommonStorage")]
        public bool AllowCommonStorage { get; set; }
        [Column("IsAuthorisedForLcpRemovals")]
        public bool IsAuthorisedForLcpRemovals { get; set; }
        /// <summary>
        /// ActiveFromDate is required while ActiveToDate is nullable, so a row can have a start
        /// date with no end date stored.
        /// </summary>
        [Column("ActiveFromDate")]
        public DateTime ActiveFromDate { get; set; }
        [Column("ActiveToDate")]
        public DateTime? ActiveToDate { get; set; }
        /// <summary>
        /// RowVersion is mapped as a plain int column.
        /// </summary>
        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
