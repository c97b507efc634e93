/*
 * Holds per-site ocean document logos as raw byte arrays: main and additional house bill of
 * lading, standard shipping note and ocean manifest. The record is linked to its site by Guid and
 * serialized by WCF and protobuf-net.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SiteOceanDocumentationConfigurationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid SiteOceanDocumentationConfigurationId { get; set; }
        [DataMember]
        [ProtoMember(20)]
        public Guid SiteId { get; set; }

        /// <summary>
        /// A null logo array is left out of the protobuf output and reads back as null.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public byte[] MainHouseBillOfLadingLogo { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public byte[] AdditionalHouseBillOfLadingLogo { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public byte[] StandardShippingNoteLogo { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public byte[] OceanManifestLogo { get; set; }

        
    }
}
