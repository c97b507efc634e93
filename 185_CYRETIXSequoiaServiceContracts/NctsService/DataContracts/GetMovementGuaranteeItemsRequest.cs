/*
 * Request message that carries a whole MovementGuaranteeDto, not just an identifier, under
 * protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class GetMovementGuaranteeItemsRequest
    {
        [DataMember]    
        [ProtoMember(10)]
        public MovementGuaranteeDto MovementGuarantee { get; set; }
    }
}
