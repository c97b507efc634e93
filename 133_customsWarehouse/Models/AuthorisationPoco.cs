/*
 * Maps rows of the [CustomsWarehouse].[Authorisation] table to and from objects through PetaPoco
 * attributes. TableName names the table, PrimaryKey names the key column, and each Column
 * attribute binds one property to the column named in it, so the attribute string, not the
 * property name, decides the SQL column.
 */
namespace CYRETIX.Sequoia.Configuration.CustomsWarehousing.DataProvider.PetaPoco.Models
{
    using System;

    using global::PetaPoco;

    [TableName("[CustomsWarehouse].[Authorisation]")]
    [PrimaryKey("AuthorisationID",autoIncrement = false)]
    public class AuthorisationPoco
    {
        [Column("AuthorisationID")]
        public Guid Id { get; set; }

        [Column("WarehouseAuthorisation")]
        public string WarehouseAuthorisation { get; set; }

        [Column("WarehouseName")]
        public string WarehouseName { get; set; }

        [Column("AllowCommonStorage")]
        public bool AllowCommonStorage { get; set; }

        [Column("IsAuthorisedForLcpRemovals")]
        public bool IsAuthorisedForLcpRemovals { get; set; }

        [Column("ActiveFromDate")]
        public DateTime ActiveFromDate { get; set; }

        [Column("ActiveToDate")]
        public DateTime? ActiveToDate { get; set; }

        [Column("RowVersion")]
        public int RowVersion { get; set; }

        [Column("DeclareRemovalsToCds")]
        public bool DeclareRemovalsToCds { get; set; }

        [Column("WarehouseType")]
        public int WarehouseType { get; set; }

        [Column("CdsAuthorisationNumber")]
        public string CdsAuthorisationNumber { get; set; }

        [Column("WarehouseOperatorEori")]
        public string WarehouseOperatorEori { get; set; }

        [Column("EirAuthorisationNUmber")]
        public string EirAuthorisationNumber { get; set; }
    }
}
