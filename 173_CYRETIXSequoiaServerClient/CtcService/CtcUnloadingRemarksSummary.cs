/*
 * A short summary of one set of unloading remarks: its id, movement reference, latest status,
 * unloading date and a completion flag.
 */
namespace CYRETIX.Sequoia.Server.Client.CtcService
{
    using System;

    public class CtcUnloadingRemarksSummary
    {
        public Guid UnloadingRemarksId { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string LatestStatus { get; set; }
        public DateTime? LatestStatusTimeUtc { get; set; }
        public DateTime? UnloadingDate { get; set; }
        public bool UnloadingComplete { get; set; }
    }

    
}
