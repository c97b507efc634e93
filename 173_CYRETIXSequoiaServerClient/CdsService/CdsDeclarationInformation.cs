/*
 * Groups the details of one CDS declaration: its id, type and status lookups, reference numbers,
 * optional final supplementary details, packages, gross mass and creation time.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public class CdsDeclarationInformation
    {
        public Guid CdsDeclarationId { get; set; }

        /// <summary>
        /// Held as a lookup interface rather than a plain string, as is DeclarationStatus.
        /// </summary>
        public ICdsInternalDeclarationTypeLookup InternalDeclarationType { get; set; }

        public string DeclarationUcr { get; set; }

        public ICdsDeclarationStatusLookup DeclarationStatus { get; set; }

        public string MovementReferenceNumber { get; set; }

        public bool IsTraderDressRehearsal { get; set; }

        public string LocalReferenceNumber { get; set; }

        public DateTime? AcceptanceDate { get; set; }

        /// <summary>
        /// A nested object that may be left null when no such details are set.
        /// </summary>
        public CdsFinalSupplementaryDeclarationDetails FinalSupplementaryDeclarationDetails { get; set; }

        public string MasterUcr { get; set; }

        /// <summary>
        /// Packages and GrossMass are nullable, so zero and "not given" stay distinct.
        /// </summary>
        public int? Packages { get; set; }

        public decimal? GrossMass { get; set; }

        public DateTime CreatedOn { get; set; }
    }
}
