/*
 * Maps one row of the Declaration.CrmDeclarationDefault table, which holds per-account declaration
 * defaults. These cover country, representation, deferment, badge, CPC codes, warehouse,
 * insurance, subdivision and VAT settings. Each property binds to the column named in its
 * attribute. The Guid key is not auto-incremented, so it must be assigned before an insert.
 */
using global::PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[CrmDeclarationDefault]")]
    [PrimaryKey("CrmDeclarationDefaultID", autoIncrement = false)]
    public class CrmDeclarationDefaultPoco
    {
        [Column("CrmDeclarationDefaultID")]
        public Guid CrmDeclarationDefaultId { get; set; }
        /// <summary>
        /// This is a non-nullable Guid, so every row carries an account id, and an unset object
        /// holds Guid.Empty.
        /// </summary>
        [Column("AccountID")]
        public Guid AccountId { get; set; }
        [Column("DefaultCountryID")]
        public Guid? DefaultCountryId { get; set; }
        [Column("RepresentationID")]
        public Guid? RepresentationId { get; set; }
        [Column("DefermentPrefixID")]
        public Guid? DefermentPrefixId { get; set; }
        [Column("DefaultRemovalCustomerID")]
        public Guid? DefaultRemovalCustomerId { get; set; }
        [Column("DefaultIsdBadgeID")]
        public Guid? DefaultIsdBadgeId { get; set; }
        [Column("DefermentNumber")]
        public string DefermentNumber { get; set; }
        /// <summary>
        /// This is a plain bool, while DefermentNumber is a nullable string, so the flag can be
        /// true with no deferment number stored.
        /// </summary>
        [Column("AlwaysUseDeferment")]
        public bool AlwaysUseDeferment { get; set; }
        /// <summary>
        /// This is a nullable bool, so it has three states: true, false, or NULL for not set.
        /// Callers have to handle null, unlike the plain-bool flags around it.
        /// </summary>
        [Column("IsPrimaryDeclarant")]
        public bool? IsPrimaryDeclarant { get; set; }
        [Column("UseEoriOnImportDeclarations")]
        public bool UseEoriOnImportDeclarations { get; set; }
        [Column("UseEoriOnExportDeclarations")]
        public bool UseEoriOnExportDeclarations { get; set; }
        [Column("CfspAuthorised")]
        public bool CfspAuthorised { get; set; }
        /// <summary>
        /// Both flags here are nullable and can come back as null, unlike CfspAuthorised above.
        /// </summary>
        [Column("RequiresSupplementaryDeclarations")]
        public bool? RequiresSupplementaryDeclarations { get; set; }
        [Column("RequiresFsd")]
        public bool? RequiresFsd { get; set; }
        /// <summary>
        /// The default CPC codes and warehouse identity and site are strings with no length or
        /// format rule enforced here.
        /// </summary>
        [Column("DefaultSfdCpcCode")]
        public string DefaultSfdCpcCode { get; set; }
        [Column("DefaultIsdCpcCode")]
        public string DefaultIsdCpcCode { get; set; }
        [Column("DefaultIswCpcCode")]
        public string DefaultIswCpcCode { get; set; }
        [Column("DefaultWarehouseIdentity")]
        public string DefaultWarehouseIdentity { get; set; }
        [Column("DefaultWarehouseSite")]
        public string DefaultWarehouseSite { get; set; }
        /// <summary>
        /// The percentage and its auto-add flag are both nullable, so either one may be missing
        /// independently of the other.
        /// </summary>
        [Column("InsurancePercentage")]
        public decimal? InsurancePercentage { get; set; }
        [Column("AutoAddInsurancePercentage")]
        public bool? AutoAddInsurancePercentage { get; set; }
        [Column("RowVersion")]
        public int RowVersion { get; set; }
        [Column("DefaultInventoryLinkedOceanSubDivisionID")]
        public Guid? DefaultInventoryLinkedOceanSubDivisionId { get; set; }
        [Column("DefaultNonInventoryLinkedSubDivisionID")]
        public Guid? DefaultNonInventoryLinkedSubDivisionId { get; set; }
        /// <summary>
        /// This is a plain bool, unlike the nullable IsPrimaryDeclarant, so it always reads as true
        /// or false.
        /// </summary>
        [Column("IsPrimaryCfspDeclarant")]
        public bool IsPrimaryCfspDeclarant { get; set; }
        [Column("UsePostponedVat")]
        public bool UsePostponedVat { get; set; }
    }
}
