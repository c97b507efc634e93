/*
 * Response listing registered servers, each with its organisation and the contracts it serves.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.RpcGateway.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.RpcGateway.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetRegisteredServersResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public List<RegisteredServerDto> RegisteredServerDtos {get;set;}
    }
}
