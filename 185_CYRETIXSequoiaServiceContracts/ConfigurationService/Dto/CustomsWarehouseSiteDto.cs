/*
 * Describes one site, the element type of CustomsWarehouseAuthorisationDto.Sites: its identity,
 * short code, name, four free-form address lines and post code, serialized by WCF and
 * protobuf-net.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CustomsWarehouseSiteDto
    {
        #region Properties

        [DataMember]
        [ProtoMember(10)]
        public Guid SiteId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid AuthorisationId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string ShortCode { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Name { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string Address1 { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string Address2 { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string Address3 { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string Address4 { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string PostCode { get; set; }

        /// <summary>
        /// AllowCommonStorage and the active date range repeat the fields of the same names on
        /// CustomsWarehouseAuthorisationDto, so a site carries its own values alongside its
        /// parent's.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public bool AllowCommonStorage { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public DateTime ActiveFromDate { get; set; }

        /// <summary>
        /// Nullable, while ActiveFromDate is not, so a site always has a start date but may have no
        /// end date in the message.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public DateTime? ActiveToDate { get; set; }

        #endregion
    }
}
