/*
 * Plain mutable record of one broker queue entry: its id, key, process URI, creation and last
 * processing times, and attempt count.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;


namespace CYRETIX.Sequoia.Mpe.Helios.Models
{
    internal class HeliosMessageBrokerQueueData : IHeliosMessageBrokerQueueData
    {
        public Guid HeliosMessageBrokerQueueId { get; set; }
        public string Key { get; set; }
        public string ProcessUri { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime LastProcessedDateTime { get; set; }
        public int AttemptNumber { get; set; }
    }
}
