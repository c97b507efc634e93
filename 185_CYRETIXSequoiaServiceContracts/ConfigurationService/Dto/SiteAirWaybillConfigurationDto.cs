/*
 * Holds site-specific air waybill details for WCF and protobuf-net: the site as a nested
 * EntityIdentifierDto, three issuing carrier lines and a place.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto
{
    using System;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SiteAirWaybillConfigurationDto
    {
        #region Properties

        [DataMember]
        [ProtoMember(10)]
        public Guid SiteAirWaybillConfigurationId { get; set; }
        /// <summary>
        /// Unlike the Guid SiteId used by several sibling DTOs, the site here is an
        /// EntityIdentifierDto, so its serialized form follows that type's own contract.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public EntityIdentifierDto SiteIdentity { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string IssuingCarrierDetails1 { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string IssuingCarrierDetails2 { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string IssuingCarrierDetails3 { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string Place { get; set; }
        #endregion
    }
}
