/*
 * Holds one document, certificate or authorisation reference of a worksheet row: type, identifier,
 * status, reason, issuing authority and Order position. Quantity with its Unit and the
 * ValidityDate are optional, and the nullable quantity and date may be left empty.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class CdsDocumentCertificateAuthorisationReferenceData : ICdsDocumentCertificateAuthorisationReferenceData
    {
        public string Type { get; set; }

        public string Identifier { get; set; }

        public int Order { get; set; }

        public string Status { get; set; }

        public string Reason { get; set; }

        public decimal? Quantity { get; set; }

        public string Unit { get; set; }

        public DateTime? ValidityDate { get; set; }

        public string IssuingAuthority { get; set; }
    }
}
