/*
 * Holds one outstanding sale line for a list, serializable through both the DataContract
 * serializer and protobuf-net. PrimaryKey forwards SaleID and has no contract attributes, so it is
 * never sent and is derived again from the ID after deserialization. The ProtoMember tags define
 * the protobuf layout, so each must stay unique and unchanged.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    [DataContract]
    [ProtoContract]
    public class OutstandingSalesListItemDto : IRecordIdentifier
    {

        /// <summary>
        /// Read-only alias of SaleID, so lookups by PrimaryKey and by SaleID always agree.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return this.SaleID; }
        }

        [DataMember]
        [ProtoMember(10)]
        public Guid SaleID { get; set; }
        
        /// <summary>
        /// Tag 15 uses the gap between SaleID at 10 and Mode at 20.
        /// </summary>
        [DataMember]
        [ProtoMember(15)]
        public Guid SaleStatusID { get; set; }
        
        [DataMember]
        [ProtoMember(20)]
        public string Mode { get; set; }
        
        [DataMember]
        [ProtoMember(30)]
        public string Type { get; set; }
        
        [DataMember]
        [ProtoMember(40)]
        public string ChargeCodeDescription { get; set; }
        
        [DataMember]
        [ProtoMember(50)]
        public string Reference { get; set; }
       
        [DataMember]
        [ProtoMember(60)]
        public string Master { get; set; }
        
        [DataMember]
        [ProtoMember(70)]
        public string House { get; set; }
        
        [DataMember]
        [ProtoMember(75)]
        public string Split { get; set; }
        
        [DataMember]
        [ProtoMember(80)]
        public string SaleCurrencyCode { get; set; }
        
        [DataMember]
        [ProtoMember(90)]
        public decimal SaleAmount { get; set; }
        
        /// <summary>
        /// A string, while SaleAmount is a decimal, so the VAT value is carried as text exactly as
        /// set.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public string SaleVat { get; set; }
        
        [DataMember]
        [ProtoMember(110)]
        public DateTime CreatedOn { get; set; }
        
        [DataMember]
        [ProtoMember(120)]
        public string CreatedBy { get; set; }
        
        [DataMember]
        [ProtoMember(130)]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// Nullable, unlike CreatedOn, so an item that was never changed can carry no modification
        /// time instead of DateTime.MinValue.
        /// </summary>
        [DataMember]
        [ProtoMember(140)]
        public DateTime? ModifiedOn { get; set; }
    }
}
