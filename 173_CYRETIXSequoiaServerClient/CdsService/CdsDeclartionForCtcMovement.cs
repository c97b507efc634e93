/*
 * Summarises one CDS declaration, with its references, package count and optional weight, for
 * listing beside a CTC movement.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System;

    public class CdsDeclartionForCtcMovement
    {
        public Guid CdsDeclarationId { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }

        public string DeclarationUcr { get; set; }

        public string TraderReference { get; set; }

        /// <summary>
        /// Packages is a plain int, while GrossWeight is nullable and may be absent.
        /// </summary>
        public int Packages { get; set; }

        public decimal? GrossWeight { get; set; }
    }
}
