/*
 * Request message that carries a whole MovementStatusHistoryDto under protobuf tag 10, for the
 * service to record.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class RecordMovementStatusHistoryRequest
    {
        [DataMember]    
        [ProtoMember(10)]
        public MovementStatusHistoryDto MovementStatusHistory { get; set; }
    }
}
