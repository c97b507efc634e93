/*
 * Response wrapper that carries a registration outcome with success flag and error details.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.RpcGateway.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.RpcGateway.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class RegisterServerResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public RegisterServerResponseDto RegisterServerResponseDto { get; set; }
    }
}
