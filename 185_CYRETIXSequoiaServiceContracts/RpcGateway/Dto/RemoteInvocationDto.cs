/*
 * One remote call: a correlation id, the contract and method to call, and the parameter values in
 * order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.RpcGateway.Dto
{
    [DataContract]
    [ProtoContract]
    public class RemoteInvocationDto
    {
        /// <summary>
        /// The mappers use this value as the domain entity's id, and the matching result carries
        /// the same value.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid CorrelationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Contract { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string MethodName { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public List<object> Parameters { get; set;}
    }
}
