namespace CYRETIX.Sequoia.Common
{
    using System;

    /// <summary>
    /// A raw EDI message as it travels on the message queues between the gateways, the message broker
    /// and the orchestration engine: the message text, the gateway it came from or goes to, and its routing details.
    /// </summary>
    [Serializable]
    public class CargoMessage
    {
        public string Message { get; set; }

        public string Gateway { get; set; }

        public string Badge { get; set; }

        public string MessageId { get; set; }

        public DateTime ReceiveTime { get; set; }

        public bool RequiresTrainingMode { get; set; }

        public string MessageGroupIdentifier { get; set; }

        public int RetryCount { get; set; }

        public DateTime NextRetryTime { get; set; }

        /// <summary>
        /// Wraps a message received now.
        /// </summary>
        public static CargoMessage Create(string message)
        {
            return new CargoMessage { Message = message, ReceiveTime = DateTime.Now };
        }
    }
}
