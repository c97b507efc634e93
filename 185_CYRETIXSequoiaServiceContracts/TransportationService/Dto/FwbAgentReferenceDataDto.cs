/*
 * Holds the agent's file reference for an FWB message as a single string under a Guid key,
 * serialized by both DataContractSerializer and protobuf-net.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class FwbAgentReferenceDataDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid FwbAgentReferenceDataId
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(20)]
        public string FileReference
        {
            get; 
            set;
        }
    }
}
