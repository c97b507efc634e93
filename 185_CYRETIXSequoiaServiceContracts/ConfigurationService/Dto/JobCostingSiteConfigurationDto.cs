/*
 * Holds per-site sales invoice artwork for WCF, protobuf-net and [Serializable]-based
 * serialization: a header logo and mid panel as raw bytes, plus a list of currency footer logos.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Common.Domain;
    using ProtoBuf;

    [Serializable]
    [DataContract]
    [ProtoContract]
    public class JobCostingSiteConfigurationDto
    {
        [DataMember]
        [ProtoMember(5)]
        public Guid SiteConfigurationId { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public byte[] SalesInvoiceHeaderLogo { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public byte[] SalesInvoiceMidPanel { get; set; }

        /// <summary>
        /// Unlike CustomsWarehouseAuthorisationDto.Sites, this list has no constructor initializer,
        /// so it stays null until it is assigned or filled by a deserializer.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public List<SiteConfigurationFooterDto> SalesInvoiceFooterLogos { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public Guid SiteId { get; set; }
    }
}
