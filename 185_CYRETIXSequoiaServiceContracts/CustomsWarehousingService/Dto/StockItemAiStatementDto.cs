/*
 * Holds one coded statement attached to a single stock item, kept in the StockItemAiStatements
 * list of StockRecordItemDto. Its code and text members match the header-level statement DTO but
 * use different property names.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract, ProtoContract]
    public class StockItemAiStatementDto
    {
        [DataMember, ProtoMember(10)]
        public Guid StockItemAiStatementId { get; set; }
        
        [DataMember, ProtoMember(20)]
        public string AiStatementCode { get; set; }

        [DataMember, ProtoMember(30)]
        public string AiStatementText { get; set; }
    }
}
