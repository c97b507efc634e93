/*
 * Holds one status history entry for an NCTS movement, pairing a status text and details with the
 * movement's Guid and the time of the event.
 */
using System;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    internal class MovementStatusHistoryData : IMovementStatusHistoryData
    {
        public Guid NctsMovementStatusHistoryId { get; set; }
        public Guid NctsMovementId { get; set; }
        public string Status { get; set; }
        public string Details { get; set; }
        public DateTime EventTime { get; set; }
    }
}
