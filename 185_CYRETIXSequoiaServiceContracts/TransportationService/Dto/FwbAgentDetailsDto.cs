/*
 * Carries the participant identifier of the agent in an FWB message under a Guid key, serialized
 * by DataContractSerializer and protobuf-net.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class FwbAgentDetailsDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid FwbAgentDetailsId
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(20)]
        public string ParticipantIdentifier
        {
            get;
            set;
        }
    }
}
