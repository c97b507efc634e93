/*
 * Gives a safety and security declaration's id, reference numbers, and an optional numeric status
 * code with its time.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System;

    public class SafetyAndSecurityDeclarationInformation
    {
        public Guid SafetyAndSecurityDeclarationId { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Nullable int, so a missing code stays distinct from zero.
        /// </summary>
        public int? StatusCode { get; set; }

        public DateTime? StatusDateTime { get; set; }
    }
}
