/*
 * Carries a single declaration id and can be serialized by both DataContractSerializer and
 * protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class DeclarationAcceptanceResponseReceivedRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid DeclarationId { get; set; }
    }
}
