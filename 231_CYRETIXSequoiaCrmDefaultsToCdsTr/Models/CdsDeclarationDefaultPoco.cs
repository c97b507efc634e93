/*
 * Maps a row of [Cds].[CdsCrmDeclarationDefault] through PetaPoco. The row holds the declaration
 * defaults stored for one account: country, representation, declaration types, package type,
 * deferment, EORI use, insurance and guarantee details. The database does not generate the Guid
 * key, so it is set before insert.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Models
{
    [TableName("[Cds].[CdsCrmDeclarationDefault]")]
    [PrimaryKey("CrmDeclarationDefaultID", autoIncrement = false)]
    public class CdsDeclarationDefaultPoco
    {
        [Column("CrmDeclarationDefaultID")]
        public Guid CrmDeclarationDefaultId { get; set; }

        [Column("AccountID")]
        public Guid AccountId { get; set; }

        /// <summary>
        /// Each reference ID here is nullable, which lets a default stay unset; a null value maps
        /// to a NULL column.
        /// </summary>
        [Column("CountryID")]
        public Guid? CountryId { get; set; }

        [Column("RepresentationID")]
        public Guid? RepresentationId { get; set; }

        [Column("NonInventoryLinkedDeclarationTypeID")]
        public Guid? NonInventoryLinkedDeclarationTypeId { get; set; }

        [Column("InventoryLinkedOceanDeclarationTypeID")]
        public Guid? InventoryLinkedOceanDeclarationTypeId { get; set; }

        [Column("PackageTypeID")]
        public Guid? PackageTypeId { get; set; }

        [Column("IsDeclarant")]
        public bool IsDeclarant { get; set; }

        [Column("DefermentNumber")]
        public string DefermentNumber { get; set; }

        [Column("UseDefermentOnImportDeclaration")]
        public bool UseDefermentOnImportDeclaration { get; set; }

        [Column("UseEoriOnImportDeclaration")]
        public bool UseEoriOnImportDeclaration { get; set; }

        [Column("UseEoriOnExportDeclaration")]
        public bool UseEoriOnExportDeclaration { get; set; }

        /// <summary>
        /// UseInsurancePercentage is a separate flag from the nullable InsurancePercentage, so the
        /// two are stored independently. A row may hold a percentage with the flag off, or have the
        /// flag on with no percentage.
        /// </summary>
        [Column("UseInsurancePercentage")]
        public bool UseInsurancePercentage { get; set; }

        [Column("InsurancePercentage")]
        public decimal? InsurancePercentage { get; set; }

        [Column("GuaranteeReference")]
        public string GuaranteeReference { get; set; }

        [Column("GuaranteeType")]
        public string GuaranteeType { get; set; }

        [Column("DpoAuthorisationNumber")]
        public string DpoAuthorisationNumber { get; set; }

        [Column("CguAuthorisationNumber")]
        public string CguAuthorisationNumber { get; set; }

        [Column("NoUccGuarantee")]
        public bool NoUccGuarantee { get; set; }

        [Column("OtherGuaranteeReference")]
        public string OtherGuaranteeReference { get; set; }
    }
}
