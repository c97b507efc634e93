/*
 * Plain data holder summarising one arrival: its latest status text with an optional UTC time, the
 * arrival type, the movement reference number and the arrival identifier.
 */
using System;

namespace CYRETIX.Sequoia.Server.Client.CtcService
{
    public class CtcArrivalSummary
    {

        public string LatestStatus { get; set; }

        public DateTime? LatestStatusTimeUtc { get; set; }

        public string ArrivalType { get; set; }
        public string MovementReferenceNumber { get; set; }
        public Guid ArrivalId { get; set; }
    }
}
