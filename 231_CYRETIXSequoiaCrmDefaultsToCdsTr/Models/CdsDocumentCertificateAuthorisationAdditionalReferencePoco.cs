/*
 * Maps a row of [Crm].[CdsDocumentCertificateAuthorisationAdditionalReference] through PetaPoco.
 * Each row is a reference kept against an account, with its type, status, reference, quantity,
 * validity date, issuing authority, reason, procedure codes and authorisation holder. The database
 * does not generate the Guid key, so callers assign it before insert.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Models
{
    [TableName("[Crm].[CdsDocumentCertificateAuthorisationAdditionalReference]")]
    [PrimaryKey("CdsDocumentCertificateAuthorisationAdditionalReferenceID", autoIncrement = false)]
    public class CdsDocumentCertificateAuthorisationAdditionalReferencePoco
    {
        [Column("CdsDocumentCertificateAuthorisationAdditionalReferenceID")]
        public Guid CdsDocumentCertificateAuthorisationAdditionalReferenceId { get; set; }

        [Column("AccountID")]
        public Guid AccountId { get; set; }

        [Column("Description")]
        public string Description { get; set; }

        [Column("Type")]
        public string Type { get; set; }

        [Column("Status")]
        public string Status { get; set; }

        [Column("Reference")]
        public string Reference { get; set; }

        [Column("Unit")]
        public string Unit { get; set; }

        /// <summary>
        /// Quantity and ValidityDate are nullable, so a reference with no quantity or no validity
        /// date reads back as null rather than zero or a default date.
        /// </summary>
        [Column("Quantity")]
        public decimal? Quantity { get; set; }

        [Column("ValidityDate")]
        public DateTime? ValidityDate { get; set; }

        [Column("IssuingAuthority")]
        public string IssuingAuthority { get; set; }

        [Column("Reason")]
        public string Reason { get; set; }

        [Column("ProcedureCode")]
        public string ProcedureCode { get; set; }

        /// <summary>
        /// The five additional procedure code slots are fixed columns, not a list, so a sixth code
        /// would need a new column and property here.
        /// </summary>
        [Column("AdditionalProcedureCode1")]
        public string AdditionalProcedureCode1 { get; set; }

        [Column("AdditionalProcedureCode2")]
        public string AdditionalProcedureCode2 { get; set; }

        [Column("AdditionalProcedureCode3")]
        public string AdditionalProcedureCode3 { get; set; }

        [Column("AdditionalProcedureCode4")]
        public string AdditionalProcedureCode4 { get; set; }

        [Column("AdditionalProcedureCode5")]
        public string AdditionalProcedureCode5 { get; set; }

        [Column("AutoInsertIntoDeclaration")]
        public bool AutoInsertIntoDeclaration { get; set; }

        [Column("AuthorisationHolderType")]
        public string AuthorisationHolderType { get; set; }

        [Column("AuthorisationHolderNumber")]
        public string AuthorisationHolderNumber { get; set; }
    }
}
