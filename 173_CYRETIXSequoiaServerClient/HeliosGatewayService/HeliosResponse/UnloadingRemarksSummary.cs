/*
 * Summary of one unloading-remarks record: movement reference, latest status with its nullable UTC
 * time, a completion flag and a nullable unloading date.
 */
using System;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public class UnloadingRemarksSummary
    {
        public string MovementReferenceNumber { get; set; }

        public string LatestStatus { get; set; }

        public DateTime? LatestStatusTimeUtc { get; set; }

        public bool UnloadingComplete { get; set; }

        public DateTime? UnloadingDate { get; set; }
    }
}
