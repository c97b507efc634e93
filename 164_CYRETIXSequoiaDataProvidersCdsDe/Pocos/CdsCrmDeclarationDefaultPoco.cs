/*
 * Maps rows of [Cds].[CdsCrmDeclarationDefault], which hold declaration defaults against an
 * account ID. These are reference IDs, flags for which identifiers and options to use, and
 * guarantee and authorisation strings. The key CrmDeclarationDefaultID is not auto-increment, so
 * the caller supplies the Guid on insert.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsCrmDeclarationDefault]")]
    [global::PetaPoco.PrimaryKey("CrmDeclarationDefaultID", autoIncrement = false)]
    public class CdsCrmDeclarationDefaultPoco
    {
        [global::PetaPoco.Column("CrmDeclarationDefaultID")]
        public Guid CrmDeclarationDefaultId { get; set; }
        [global::PetaPoco.Column("AccountID")]
        public Guid AccountId { get; set; }
        /// <summary>
        /// This and the reference IDs below are nullable, so a NULL column maps to null and each
        /// item can be left unset.
        /// </summary>
        [global::PetaPoco.Column("CountryID")]
        public Guid? CountryId { get; set; }
        [global::PetaPoco.Column("RepresentationID")]
        public Guid? RepresentationId { get; set; }
        [global::PetaPoco.Column("NonInventoryLinkedDeclarationTypeID")]
        public Guid? NonInventoryLinkedDeclarationTypeId { get; set; }
        [global::PetaPoco.Column("InventoryLinkedOceanDeclarationTypeID")]
        public Guid? InventoryLinkedOceanDeclarationTypeId { get; set; }
        [global::PetaPoco.Column("PackageTypeID")]
        public Guid? PackageTypeId { get; set; }
        [global::PetaPoco.Column("IsDeclarant")]
        public bool IsDeclarant { get; set; }
        /// <summary>
        /// String columns map NULL to null with no check, so empty and null values stay distinct.
        /// </summary>
        [global::PetaPoco.Column("DefermentNumber")]
        public string DefermentNumber { get; set; }
        [global::PetaPoco.Column("UseDefermentOnImportDeclaration")]
        public bool UseDefermentOnImportDeclaration { get; set; }
        [global::PetaPoco.Column("UseEoriOnImportDeclaration")]
        public bool UseEoriOnImportDeclaration { get; set; }
        [global::PetaPoco.Column("UseEoriOnExportDeclaration")]
        public bool UseEoriOnExportDeclaration { get; set; }
        /// <summary>
        /// The code does not tie this flag to InsurancePercentage; the percentage is nullable and
        /// may be null or set whatever the flag holds.
        /// </summary>
        [global::PetaPoco.Column("UseInsurancePercentage")]
        public bool UseInsurancePercentage { get; set; }
        [global::PetaPoco.Column("InsurancePercentage")]
        public decimal? InsurancePercentage { get; set; }
        /// <summary>
        /// Guarantee and authorisation values are free strings, and this class checks no format.
        /// </summary>
        [global::PetaPoco.Column("GuaranteeReference")]
        public string GuaranteeReference { get; set; }
        [global::PetaPoco.Column("GuaranteeType")]
        public string GuaranteeType { get; set; }
        [global::PetaPoco.Column("DpoAuthorisationNumber")]
        public string DpoAuthorisationNumber { get; set; }
        [global::PetaPoco.Column("CguAuthorisationNumber")]
        public string CguAuthorisationNumber { get; set; }
        [global::PetaPoco.Column("NoUccGuarantee")]
        public bool NoUccGuarantee { get; set; }
        [global::PetaPoco.Column("OtherGuaranteeReference")]
        public string OtherGuaranteeReference { get; set; }
        [global::PetaPoco.Column("UsePostponedVat")]
        public bool UsePostponedVat { get; set; }
    }
}
