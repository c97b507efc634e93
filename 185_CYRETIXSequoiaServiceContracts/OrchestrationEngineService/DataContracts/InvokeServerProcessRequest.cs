/*
 * Request asking the orchestration engine to run a named process for an entity, on behalf of a
 * user and client. It can be carried by both DataContractSerializer and protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.OrchestrationEngineService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class InvokeServerProcessRequest
    {
        /// <summary>
        /// The protobuf tags 10 to 40 identify fields on the wire, so changing one stops existing
        /// peers from decoding that field.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto EntityIdentifier { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string ProcesstoInvoke { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public Guid UserId { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Client { get; set; }
    }
}
