/*
 * Entity contract for one document, certificate or authorisation reference: its type, identifier
 * and order, with optional status, reason, quantity with unit, validity date and issuing
 * authority.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsDocumentCertificateAuthorisationReference : ISequoiaEntity, IUniqueIdentifier
    {
        string Type { get; set; }

        string Identifier { get; set; }

        int Order { get; set; }

        string Status { get; set; }

        string Reason { get; set; }

        /// <summary>
        /// Quantity is nullable and Unit is a separate string, so a quantity can be stored with no
        /// unit.
        /// </summary>
        decimal? Quantity { get; set; }

        string Unit { get; set; }

        DateTime? ValidityDate { get; set; }

        string IssuingAuthority { get; set; }
    }
}
