/*
 * Holds a document, certificate, authorisation or additional reference for an account. It has a
 * type, status, reference, issuing authority, procedure codes, authorisation holder details and an
 * auto-insert flag.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Crm
{
  using System;
  using CYRETIX.Sequoia.Common.Domain.Events;

  public interface ICrmCdsDocumentCertificateAuthorisationAdditionalReference : ISequoiaEntity, IUniqueIdentifier
  {
    IEntityIdentifier Account { get; set; }

    string Description { get; set; }

    string Type { get; set; }

    string Status { get; set; }

    string Reference { get; set; }

    string Unit { get; set; }

    /// <summary>
    /// Quantity and ValidityDate are nullable, so absent values stay null rather than zero or a
    /// default date.
    /// </summary>
    decimal? Quantity { get; set; }

    DateTime? ValidityDate { get; set; }

    string IssuingAuthority { get; set; }

    string Reason { get; set; }

    string ProcedureCode { get; set; }

    /// <summary>
    /// These are five fixed slots, as in the additional information record.
    /// </summary>
    string AdditionalProcedureCode1 { get; set; }

    string AdditionalProcedureCode2 { get; set; }
    
    string AdditionalProcedureCode3 { get; set; }

    string AdditionalProcedureCode4 { get; set; }

    string AdditionalProcedureCode5 { get; set; }

    bool AutoInsertIntoDeclaration { get; set; }

    string AuthorisationHolderType { get; set; }

    string AuthorisationHolderNumber { get; set; }
  }
}
