/*
 * Response contract that returns a list of status lookup entries.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using LookupService.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetManuallySettableTransitStatusesResponse
    {
        public GetManuallySettableTransitStatusesResponse()
        {
            // Starts empty, so a response built in code, or rebuilt by protobuf-net from a payload
            // with no entries, holds an empty list and not null.
            Statuses = new List<NctsStatusLookupDto>();
        }

        [DataMember]
        [ProtoMember(10)]
        public IList<NctsStatusLookupDto> Statuses { get; set; }
    }
}
