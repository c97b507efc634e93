/*
 * Pairs a consolidation configuration with its site by Guid and carries the manifest image as raw
 * bytes, serializable by WCF data contracts and protobuf-net.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto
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
        public Guid SiteId { get; set; }
        [DataMember]
        [ProtoMember(30)]
        public byte[] ManifestImage { get; set; }
    }
}
