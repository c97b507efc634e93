/*
 * Reply that holds a list of NctsStatusDto entries under protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class GetNctsStatusesResponse
    {
        public GetNctsStatusesResponse()
        {
            // New instances start with an empty list. DataContractSerializer skips this
            // constructor when it deserializes.
            NctsStatuses = new List<NctsStatusDto>();
        }

        [DataMember]    
        [ProtoMember(10)]
        public IList<NctsStatusDto> NctsStatuses { get; set; }
    }
}
