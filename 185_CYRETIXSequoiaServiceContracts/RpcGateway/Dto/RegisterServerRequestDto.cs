/*
 * Registration data from a server: its organisation id and the contract names it serves, mapped to
 * a registered-server entity.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.RpcGateway.Dto
{
    [DataContract]
    [ProtoContract]
    public class RegisterServerRequestDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid OrganisationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public List<string> Contracts { get; set; }
    }
}
