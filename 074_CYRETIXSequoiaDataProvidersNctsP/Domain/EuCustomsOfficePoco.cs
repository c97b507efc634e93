/*
 * Maps a row of [NCTS].[EuCustomsOffice] that describes a customs office: its own, main-office and
 * higher-authority references, its name, address and contact details, validity dates, an active
 * flag, and creation and modification audit columns. The caller sets the EuCustomsOfficeID Guid
 * because autoIncrement is false.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [TableName("[NCTS].[EuCustomsOffice]")]
    [PrimaryKey("EuCustomsOfficeID", autoIncrement = false)]
    public class EuCustomsOfficePoco
    {
        [Column("EuCustomsOfficeID")]
        public Guid EuCustomsOfficeId { get; set; }

        /// <summary>
        /// CountryId is nullable here, unlike CountryId in EventPoco.
        /// </summary>
        [Column("CountryID")]
        public Guid? CountryId { get; set; }

        /// <summary>
        /// The three reference strings are plain columns, and no link to another office's key is
        /// declared on them.
        /// </summary>
        [Column("CustomsOfficeReference")]
        public string CustomsOfficeReference { get; set; }

        [Column("MainOfficeReference")]
        public string MainOfficeReference { get; set; }

        [Column("HigherAuthorityReference")]
        public string HigherAuthorityReference { get; set; }

        [Column("Name")]
        public string Name { get; set; }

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

        [Column("TelephoneNumber")]
        public string TelephoneNumber { get; set; }

        [Column("FaxNumber")]
        public string FaxNumber { get; set; }

        [Column("EmailAddress")]
        public string EmailAddress { get; set; }

        /// <summary>
        /// ValidFrom and NctsEntryDate are nullable, so an office row can carry neither date.
        /// </summary>
        [Column("ValidFrom")]
        public DateTime? ValidFrom { get; set; }

        [Column("NctsEntryDate")]
        public DateTime? NctsEntryDate { get; set; }

        /// <summary>
        /// IsActive is non-nullable, so every row states whether the office is active.
        /// </summary>
        [Column("IsActive")]
        public bool IsActive { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }

        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
