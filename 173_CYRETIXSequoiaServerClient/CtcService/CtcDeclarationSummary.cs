/*
 * Plain data holder summarising one declaration: its identifier, references, latest status as text
 * and as a numeric code, guarantee details and a simplified flag.
 */
using System;

namespace CYRETIX.Sequoia.Server.Client.CtcService
{
    public class CtcDeclarationSummary
    {
        public Guid DeclarationId { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string LatestStatus { get; set; }
        public int StatusCode { get; set; }
        public DateTime? LatestStatusTimeUtc { get; set; }
        public string GuaranteeReference { get; set; }
        /// <summary>
        /// Nullable, so null means no amount is set, which is distinct from an amount of zero.
        /// </summary>
        public decimal? ReferenceAmount { get; set; }
        public bool IsSimplified { get; set; }
        public string MovementReferenceNumber { get; set; }
    }
}
