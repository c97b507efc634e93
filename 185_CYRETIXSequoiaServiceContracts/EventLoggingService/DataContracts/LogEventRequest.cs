/*
 * Wraps one log event DTO as the data-contract request body for logging a single event.
 */
namespace CYRETIX.Sequoia.Service.Contracts.EventLoggingService.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.Dto;

	[DataContract]
    [Serializable]
    public class LogEventRequest
    {
        [DataMember]
        public LogEventDto LogEventDto { get; set; }
    }
}
