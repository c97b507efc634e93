/*
 * Defines a response holding a list of pairs, each pairing a stock item DTO with a stock removal
 * DTO. Both classes carry DataContract and ProtoContract attributes, so either serializer can
 * carry them. The outer constructor starts the list empty.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
    public class CreateStockRemovalsItemResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public StockRecordItemDto StockItem { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public StockRemovalDto StockRemoval { get; set; }
    }
    
    [DataContract]
    [ProtoContract]
    public class CreateStockRemovalsResponse
    {
        /// <summary>
        /// Starting with an empty list lets callers add pairs without a null check.
        /// </summary>
        public CreateStockRemovalsResponse()
        {
            CreatedStockRemovalsItemResponses = new List<CreateStockRemovalsItemResponse>();
        }

        [DataMember]
        [ProtoMember(10)]
        public IList<CreateStockRemovalsItemResponse> CreatedStockRemovalsItemResponses { get; set; }
    }
}
