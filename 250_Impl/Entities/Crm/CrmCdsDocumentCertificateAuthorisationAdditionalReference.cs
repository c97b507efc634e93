/*
 * Plain auto-property record of a document, certificate, authorisation or additional reference,
 * linked to an account through the Account identifier. It carries type, status, reference,
 * quantity, validity, issuing authority, procedure codes and authorisation holder details, with no
 * logic or validation.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Crm
{
    public class CrmCdsDocumentCertificateAuthorisationAdditionalReference : ICrmCdsDocumentCertificateAuthorisationAdditionalReference
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public IEntityIdentifier Account { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public string Status { get; set; }
        public string Reference { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// Quantity and ValidityDate are nullable, so a missing value stays distinct from zero or
        /// the default date.
        /// </summary>
        public decimal? Quantity { get; set; }
        public DateTime? ValidityDate { get; set; }
        public string IssuingAuthority { get; set; }
        public string Reason { get; set; }
        public string ProcedureCode { get; set; }
        /// <summary>
        /// Five fixed slots, as in CrmCdsAdditionalInformation, so no more than five additional
        /// procedure codes fit.
        /// </summary>
        public string AdditionalProcedureCode1 { get; set; }
        public string AdditionalProcedureCode2 { get; set; }
        public string AdditionalProcedureCode3 { get; set; }
        public string AdditionalProcedureCode4 { get; set; }
        public string AdditionalProcedureCode5 { get; set; }
        public bool AutoInsertIntoDeclaration { get; set; }
        public string AuthorisationHolderType { get; set; }
        public string AuthorisationHolderNumber { get; set; }
    }

}
