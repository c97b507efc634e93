/*
 * Request asking the RPC gateway to run one remote invocation for an organisation, or to send it
 * to every registered server. It is serializable by DataContractSerializer and protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.RpcGateway.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.RpcGateway.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class InvokeRemoteProcedureRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid OrganisationId { get; set; }

        /// <summary>
        /// When true, the invocation is addressed to all servers rather than only the one for
        /// OrganisationId.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public bool BroadcastToAllServers { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public RemoteInvocationDto RemoteInvocationDto { get; set; }
    }
}
