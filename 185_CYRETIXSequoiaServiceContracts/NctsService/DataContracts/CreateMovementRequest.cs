/*
 * Request contract that wraps one movement payload under protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;
    using Dto;

    [DataContract]
    [ProtoContract]
    public class CreateMovementRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public NctsMovementDto Movement { get; set; }
    }
}
