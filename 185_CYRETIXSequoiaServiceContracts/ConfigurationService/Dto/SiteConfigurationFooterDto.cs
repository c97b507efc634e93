/*
 * Describes one currency-specific footer logo, the element type of
 * JobCostingSiteConfigurationDto.SalesInvoiceFooterLogos, serialized by WCF and protobuf-net.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto
{
    using System;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Common.Domain;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SiteConfigurationFooterDto
    {
        #region Properties

        [DataMember]
        [ProtoMember(10)]
        public Guid SiteConfigurationFooterId { get; set; }

        /// <summary>
        /// Tag 20 is unused; tags need only be unique, not consecutive.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Nothing in this contract limits IsDefault to a single footer within a list.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public bool IsDefault { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public byte[] FooterLogo { get; set; }

        #endregion
    }
}
