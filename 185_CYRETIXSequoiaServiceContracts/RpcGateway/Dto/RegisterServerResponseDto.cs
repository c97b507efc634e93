/*
 * Outcome of a server registration: a success flag, and an error message and error id when it
 * fails.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.RpcGateway.Dto
{
    [DataContract]
    [ProtoContract]
    public class RegisterServerResponseDto
    {
        [DataMember]
        [ProtoMember(10)]
        public bool Success { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string ErrorMessage { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string ErrorId { get; set; }
    }
}
