/*
 * Defines one row of a stock removal list, serialized for both WCF and protobuf-net and keyed by
 * the removal's own ID. It records what was removed (lot, stock number, product, quantity, value
 * and date), its state and exception message, and optional links to two declaration IDs.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    [DataContract]
    [ProtoBuf.ProtoContract]
    public class StockRemovalListItemDto : IRecordIdentifier
    {
        /// <summary>
        /// Derived from StockRemovalId and not serialized. Because DeclarationId and
        /// CdsDeclarationId are nullable, a removal keeps its key whether or not it links to either
        /// one.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return StockRemovalId; }
        }
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public Guid StockRemovalId { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(20)]
        public Guid? DeclarationId { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(30)]
        public string ExceptionMessage { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(40)]
        public Guid RemovalStateId { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(50)]
        public string RemovalState { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(60)]
        public string StockRemovalReference { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(70)]
        public string CustomerRemovalReference { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(80)]
        public int StockLotNumber { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(90)]
        public string StockNumber { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(100)]
        public string GoodsDescription { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(110)]
        public string ProductCode { get; set; }
        /// <summary>
        /// QuantityRemoved and ValueRemoved are non-nullable decimals, so an unset value reads as 0
        /// rather than null.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMember(120)]
        public decimal QuantityRemoved { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(130)]
        public decimal ValueRemoved { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(140)]
        public DateTime RemovalDate { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(150)]
        public DateTime? ModifiedOn { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(160)]
        public string Site { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(170)]
        public Guid? CdsDeclarationId { get; set; }
    }
}
