/*
 * Forms the root of a stock record: the header details, the list of item DTOs and an optional
 * declaration DTO. Serializing one instance therefore carries the whole tree of items, documents,
 * statements, removals, events and declaration data. Both WCF and protobuf-net read the same
 * members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract, ProtoContract]
    public class StockRecordDto
    {
        /// <summary>
        /// An instance built with new starts with an empty item list. DataContractSerializer skips
        /// constructors, so an instance it produces may still hold null here.
        /// </summary>
        public StockRecordDto()
        {
            StockItems = new List<StockRecordItemDto>();
        }

        [DataMember, ProtoMember(10)]
        public Guid StockHeaderId { get; set; }

        [DataMember, ProtoMember(20)]
        public StockPartyDto Depositor { get; set; }

        [DataMember, ProtoMember(30)]
        public StockPartyDto Owner { get; set; }

        [DataMember, ProtoMember(40)]
        public WarehouseAuthorisationLookupDto WarehouseAuthorisation { get; set; }

        [DataMember, ProtoMember(45)]
        public WarehouseSiteLookupDto WarehouseSite { get; set; }

        /// <summary>
        /// Non-nullable, so it reads as DateTime.MinValue when never set.
        /// </summary>
        [DataMember, ProtoMember(50)]
        public DateTime IntoWarehouseDateTime { get; set; }

        [DataMember, ProtoMember(60)]
        public string StockNumber { get; set; }

        [DataMember, ProtoMember(70)]
        public bool DutyPaid { get; set; }

        [DataMember, ProtoMember(80)]
        public string PurchaseOrder { get; set; }

        [DataMember, ProtoMember(90)]
        public string InvoiceNumber { get; set; }

        [DataMember, ProtoMember(100)]
        public string CustomerReference { get; set; }

        [DataMember, ProtoMember(110)]
        public bool StockDetailsComplete { get; set; }

        [DataMember, ProtoMember(120)]
        public List<StockRecordItemDto> StockItems { get; set; }

        [DataMember, ProtoMember(130)]
        public StockRecordDeclarationDto StockDeclaration { get; set; }
    }
}
