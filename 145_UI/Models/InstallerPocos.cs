// Written for the build (no file of the first commit holds them): the rows of the Sequoia database that the installer
// reads and writes through PetaPoco: the organisation and its address, the default worksheet translators, and the
// QUASALIX supervising offices whose search hashes it fills in.
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.Server.Installer.Models
{
    /// <summary>
    /// autoIncrement = false means the caller must set OrganisationId before an insert.
    /// </summary>
    [TableName("[System].[Organisation]")]
    [PrimaryKey("OrganisationID", autoIncrement = false)]
    public class OrganisationPoco
    {
        [Column("OrganisationID")]
        public Guid OrganisationId { get; set; }
        public string OrganisationName { get; set; }
        public string Eori { get; set; }
        /// <summary>
        /// Holds the key of the AddressPoco row for this organisation.
        /// </summary>
        [Column("AddressID")]
        public Guid AddressId { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public int AirExportFallbackAgentType { get; set; }
        public DateTime CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        /// <summary>
        /// Ignored by PetaPoco, so it is neither read nor written with the organisation; the
        /// address row must be loaded and saved on its own through AddressPoco.
        /// </summary>
        [Ignore]
        public AddressPoco Address { get; set; }
    }

    [TableName("[System].[Address]")]
    [PrimaryKey("AddressID", autoIncrement = false)]
    public class AddressPoco
    {
        [Column("AddressID")]
        public Guid AddressId { get; set; }
        public bool IsActive { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostCode { get; set; }
        /// <summary>
        /// Nullable so a row whose CountryID column holds NULL still maps.
        /// </summary>
        [Column("CountryID")]
        public Guid? CountryId { get; set; }
        public string Telephone { get; set; }
        public string Fax { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
    }

    [TableName("[Worksheet].[WorksheetTranslator]")]
    [PrimaryKey("WorksheetTranslatorId", autoIncrement = false)]
    public class WorksheetTranslatorPoco
    {
        /// <summary>
        /// No Column attribute is needed because the property name matches the primary key column
        /// exactly.
        /// </summary>
        public Guid WorksheetTranslatorId { get; set; }
        public string TranslatorName { get; set; }
        public string Description { get; set; }
        public bool IsDefault { get; set; }
    }

    [TableName("[Declaration].[QuasalixSupervisingOfficeDefault]")]
    [PrimaryKey("QuasalixSupervisingOfficeDefaultID", autoIncrement = false)]
    public class QuasalixSupervisingOfficeDefaultPoco
    {
        /// <summary>
        /// Like the other keys, assigned by the caller because autoIncrement is false.
        /// </summary>
        [Column("QuasalixSupervisingOfficeDefaultID")]
        public Guid QuasalixSupervisingOfficeDefaultId { get; set; }
        public string Name { get; set; }
        public string PostCode { get; set; }
        public string SearchHash { get; set; }
    }
}
