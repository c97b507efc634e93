/*
 * Describes one document recorded against a stock item. It is listed in
 * StockRecordItemDto.StockItemDocuments and serialized by both WCF and protobuf-net under the
 * numbered tags.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract, ProtoContract]
    public class StockItemDocumentDto
    {
        [DataMember, ProtoMember(10)]
        public Guid StockItemDocumentId { get; set; }

        [DataMember, ProtoMember(20)]
        public string DocumentCode { get; set; }

        [DataMember, ProtoMember(30)]
        public string DocumentReference { get; set; }

        [DataMember, ProtoMember(40)]
        public string DocumentStatus { get; set; }

        /// <summary>
        /// Nullable, so a document with no expiry is sent as no value rather than
        /// DateTime.MinValue.
        /// </summary>
        [DataMember, ProtoMember(50)]
        public DateTime? DocumentExpiryDate { get; set; }

        [DataMember, ProtoMember(60)]
        public string Part { get; set; }

        /// <summary>
        /// Nullable, so an absent quantity stays distinct from a quantity of zero.
        /// </summary>
        [DataMember, ProtoMember(70)]
        public decimal? Quantity { get; set; }

        [DataMember, ProtoMember(80)]
        public string Reason { get; set; }

        [DataMember, ProtoMember(90)]
        public string Units { get; set; }

        [DataMember, ProtoMember(100)]
        public string IssuingAuthority { get; set; }
    }
}
