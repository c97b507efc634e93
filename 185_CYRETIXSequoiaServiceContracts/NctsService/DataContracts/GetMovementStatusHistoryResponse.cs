/*
 * Reply that holds a list of MovementStatusHistoryDto entries, marked for both
 * DataContractSerializer and protobuf-net.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class GetMovementStatusHistoryResponse
    {
        public GetMovementStatusHistoryResponse()
        {
            // This gives new instances an empty list rather than null. DataContractSerializer does
            // not run this constructor when it deserializes.
            MovementStatusHistoryList = new List<MovementStatusHistoryDto>();
        }

        [DataMember]    
        [ProtoMember(10)]
        public IList<MovementStatusHistoryDto> MovementStatusHistoryList { get; set; }
    }
}
