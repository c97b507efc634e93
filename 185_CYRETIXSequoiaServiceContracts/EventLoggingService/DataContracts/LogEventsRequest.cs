/*
 * Batch request carrying a list of log event DTOs, readable by both the data-contract serializer
 * and protobuf-net, where the list is field 1.
 */
namespace CYRETIX.Sequoia.Service.Contracts.EventLoggingService.DataContracts
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.EventLoggingService.Dto;
	using ProtoBuf;

	[ProtoContract]
    [DataContract]
    [Serializable]
    public class LogEventsRequest
    {
        [DataMember]
		[ProtoMember(1)]
        public List<LogEventDto> LogEvents { get; set; }
    }
}
