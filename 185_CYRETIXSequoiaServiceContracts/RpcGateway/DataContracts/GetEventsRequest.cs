/*
 * Request for the pending remote invocations queued for one organisation.
 */
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.RpcGateway.DataContracts
{
    [DataContract]
    [ProtoBuf.ProtoContract]
    public class GetEventsRequest
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public Guid OrganisationId { get; set; }
    }
}
