/*
 * Summary row for a safety and security declaration: id, consignor, consignee, references,
 * creation date and status text.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System;

    public class UnassignedSafetyAndSecurityDeclarationSummary
    {
        public Guid SafetyAndSecurityDeclarationId { get; set; }

        public string Consignor { get; set; }

        public string Consignee { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string TraderReference { get; set; }

        /// <summary>
        /// Not nullable, unlike the timestamps in the other summaries, so an unset value is
        /// DateTime.MinValue.
        /// </summary>
        public DateTime CreationDate { get; set; }

        public string DeclarationStatus { get; set; }
    }
}
