using System;

namespace CYRETIX.Sequoia.Server.Client.ConsolidationService
{
    /// <summary>
    /// Represents a payload to process a consolidation finalisation failure
    /// </summary>
    public class ProcessConsolidationFinalisationFailurePayload
    {
        /// <summary>
        /// The UCR to process the failure message for
        /// </summary>
        public string Ucr { get; set; }

        /// <summary>
        /// The MUCR
        /// </summary>
        public string Mucr { get; set; }

        /// <summary>
        /// The date and time that the response message was received
        /// </summary>
        public DateTime ReceivedTime { get; set; }

        /// <summary>
        /// The response type
        /// </summary>
        public string ResponseType  { get; set; }

        /// <summary>
        /// The errors that occurred
        /// </summary>
        public System.Collections.Generic.List<string> Errors { get; set; }

        /// <summary>
        /// The message code
        /// </summary>
        public string MessageCode { get; set; }

        /// <summary>
        /// The action code
        /// </summary>
        public string ActionCode { get; set; }

        /// <summary>
        /// The movement reference
        /// </summary>
        public string MovementReference { get; set; }

        /// <summary>
        /// The operation type
        /// </summary>
        public string OperationType { get; set; }

        /// <summary>
        /// The latest message log id
        /// </summary>
        public Guid? LatestMessageLogId { get; set; }
    }
}
