/*
 * Wire shape of a consolidation configuration, holding its identifier and a manifest image as raw
 * bytes, for both data-contract and protobuf-net serialization.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Dto
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class ConsolidationConfigurationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid ConsolidationConfigurationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public byte[] ManifestImage { get; set; }
    }
}
