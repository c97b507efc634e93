/*
 * Maps rows of the [CustomsWarehouse].[Site] table with the same PetaPoco attribute scheme, one
 * property per column named in its Column attribute.
 */
namespace CYRETIX.Sequoia.Configuration.CustomsWarehousing.DataProvider.PetaPoco.Models
{
    using System;

    using global::PetaPoco;

    [TableName("[CustomsWarehouse].[Site]")]
    [PrimaryKey("SiteID",autoIncrement = false)]
    public class SitePoco
    {
        [Column("SiteID")]
        public Guid Id { get; set; }

        /// <summary>
        /// Its Guid value has the same column name and type as the Authorisation table's key.
        /// </summary>
        [Column("AuthorisationID")]
        public Guid AuthorisationId { get; set; }

        [Column("ShortCode")]
        public string ShortCode { get; set; }

        [Column("Name")]
        public string Name { get; set; }

        [Column("Address1")]
        public string Address1 { get; set; }

        [Column("Address2")]
        public string Address2 { get; set; }

        [Column("Address3")]
        public string Address3 { get; set; }

        [Column("Address4")]
        public string Address4 { get; set; }

        [Column("PostCode")]
        public string PostCode { get; set; }

        [Column("AllowCommonStorage")]
        public bool AllowCommonStorage { get; set; }

        [Column("ActiveFromDate")]
        public DateTime ActiveFromDate { get; set; }

        /// <summary>
        /// Nullable, so a site may be stored with no end date.
        /// </summary>
        [Column("ActiveToDate")]
        public DateTime? ActiveToDate { get; set; }

        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
