/*
 * Carries the figures for one numbered item of an acceptance response, with that item's tax line
 * responses, in a form both the data contract serializer and protobuf-net can handle.
 * SadAcceptanceResponseId has the same name and type as the key of SadAcceptanceResponseDto, but
 * nothing here checks that it refers to one.
 */
namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class ItemResponseDto
    {
        [DataMember]
        [ProtoMember(5)]
        public System.Guid ItemResponseId { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public System.Guid SadAcceptanceResponseId { get; set; }

        [DataMember]
        [ProtoMember(15)]
        public int ItemNumber { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public System.Nullable<decimal> LicenseValue { get; set; }

        [DataMember]
        [ProtoMember(25)]
        public System.Nullable<decimal> CustomsValue { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public System.Nullable<decimal> CustomsDuty { get; set; }

        [DataMember]
        [ProtoMember(35)]
        public System.Nullable<decimal> ValueForVat { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public System.Nullable<decimal> VatPayable { get; set; }

        [DataMember]
        [ProtoMember(45)]
        public System.Nullable<decimal> ItemPrice { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public System.Nullable<decimal> TaxRevenue { get; set; }

        [DataMember]
        [ProtoMember(55)]
        public System.Nullable<decimal> StatisticalValue { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public System.Collections.Generic.IList<TaxLineResponseDto> TaxLineResponses { get; set; }

        /// <summary>
        /// The list starts empty so callers can add tax line responses straight away. The data
        /// contract serializer skips this constructor, so on that path TaxLineResponses can be
        /// null.
        /// </summary>
        public ItemResponseDto()
        {
            TaxLineResponses = new List<TaxLineResponseDto>();
        }
    }
}
