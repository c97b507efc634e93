/*
 * Registered server as listed by the gateway: organisation id, organisation name and served
 * contract names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.RpcGateway.Dto
{
    [DataContract]
    [ProtoContract]
    public class RegisteredServerDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid OrganisationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string OrganisationName {get;set;}

        [DataMember]
        [ProtoMember(30)]
        public List<string> Contracts { get; set; }
    }
}
