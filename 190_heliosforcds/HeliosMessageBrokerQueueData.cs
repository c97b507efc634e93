/*
 * Holds one message broker queue entry as settable properties: its id, a key, a process URI,
 * creation and last-processed times, and an attempt count.
 */
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System;

namespace CYRETIX.Sequoia.Mpe.Helios.DataProvider.PetaPoco
{
    public class HeliosMessageBrokerQueueData : IHeliosMessageBrokerQueueData
    {
        public Guid HeliosMessageBrokerQueueId { get; set; }
        public string Key { get; set; }
        public string ProcessUri { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime LastProcessedDateTime { get; set; }
        public int AttemptNumber { get; set; }
    }
}
