/*
 * Maps one row of [System].[Address] to postal and contact details plus audit fields. AddressID is
 * the key, and because autoIncrement is off, PetaPoco expects the caller to supply it on insert.
 * EnterpriseSitePoco refers to a row here through its own AddressId.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco.Models
{
    [TableName("[System].[Address]")]
    [PrimaryKey("AddressID", autoIncrement = false)]
    public class EnterpriseAddressPoco
    {
        [Column("AddressID")]
        public Guid AddressId { get; set; }
        [Column("IsActive")]
        public bool IsActive { get; set; }
        [Column("Description")]
        public string Description { get; set; }
        [Column("Street1")]
        public string Street1 { get; set; }
        [Column("Street2")]
        public string Street2 { get; set; }
        [Column("Street3")]
        public string Street3 { get; set; }
        [Column("City")]
        public string City { get; set; }
        [Column("State")]
        public string State { get; set; }
        [Column("PostCode")]
        public string PostCode { get; set; }
        /// <summary>
        /// Nullable so that a row with no country reads back as null.
        /// </summary>
        [Column("CountryID")]
        public Guid? CountryId { get; set; }
        [Column("Telephone")]
        public string Telephone { get; set; }
        [Column("Fax")]
        public string Fax { get; set; }
        [Column("Notes")]
        public string Notes { get; set; }
        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// The audit user fields here are nullable Guids, unlike the string CreatedBy and
        /// ModifiedBy in EnterpriseSitePoco.
        /// </summary>
        [Column("CreatedBy")]
        public Guid? CreatedBy { get; set; }
        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }
        /// <summary>
        /// Read and written as an ordinary column; nothing here marks it for PetaPoco version
        /// checking.
        /// </summary>
        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
