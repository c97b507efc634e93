/*
 * Identifies one stored declaration by Guid and its two reference numbers, with a creation time
 * that always holds a value and an optional modification time.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System;

    public class CdsDeclarationSummary
    {
        public Guid CdsDeclarationId { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime? ModifiedOn { get; set; }
    }
}
