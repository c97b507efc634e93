/*
 * Holds the settings for printing a collection note: header and footer content as byte arrays,
 * plus four switches for trading conditions, the driver photo and hiding consignee or shipper
 * details. It is tagged for both WCF data contracts and protobuf-net.
 */
using System;
using ProtoBuf;
using System.Runtime.Serialization;
namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract, ProtoContract]
    public class CollectionNoteConfigurationDto
    {
        [DataMember, ProtoMember(10)]
        public Guid CollectionNoteConfigurationId
        {
            get;
            set;
        }

        /// <summary>
        /// Header and footer are opaque byte arrays that this type neither reads nor validates.
        /// </summary>
        [DataMember, ProtoMember(20)]
        public byte[] HeaderContent
        {
            get;
            set;
        }

        [DataMember, ProtoMember(30)]
        public byte[] FooterContent
        {
            get;
            set;
        }

        [DataMember, ProtoMember(40)]
        public bool IncludeTradingConditions
        {
            get;
            set;
        }

        [DataMember, ProtoMember(50)]
        public bool IncludeDriverPhoto
        {
            get;
            set;
        }

        [DataMember, ProtoMember(60)]
        public bool SuppressConsigneeDetails
        {
            get;
            set;
        }

        [DataMember, ProtoMember(70)]
        public bool SuppressShipperDetails
        {
            get;
            set;
        }
    }
}
