/*
 * PetaPoco row class for Sequoia.CdsDocumentCertificateAuthorisationReference. It records one
 * reference by Type and Identifier, with Status, Reason, Quantity, Unit, ValidityDate and
 * IssuingAuthority alongside; Order is unmapped.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsDocumentCertificateAuthorisationReference")]
    [PrimaryKey("Order")]
    internal class CdsDocumentCertificateAuthorisationReferenceData : ICdsDocumentCertificateAuthorisationReferenceData
    {
        public string Type { get; set; }

        public string Identifier { get; set; }

        [Ignore]
        public int Order { get; set; }

        public string Status { get; set; }

        public string Reason { get; set; }

        /// <summary>
        /// This is a nullable decimal, so NULL is stored when no quantity is held.
        /// </summary>
        public decimal? Quantity { get; set; }

        public string Unit { get; set; }

        public DateTime? ValidityDate { get; set; }

        public string IssuingAuthority { get; set; }
    }
}
