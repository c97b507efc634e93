/*
 * Summary of one arrival: movement reference, latest status text with its nullable UTC time, and
 * arrival type.
 */
using System;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public class ArrivalSummary
    {
        public string MovementReferenceNumber { get; set; }

        public string LatestStatus { get; set; }

        public DateTime? LatestStatusTimeUtc { get; set; }

        public string ArrivalType { get; set; }
    }
}
