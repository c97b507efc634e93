/*
 * Response holding a list of stock removal report item DTOs, serialized as protobuf field 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;

    using global::ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetStockRemovalReportItemsResponse
    {
        public GetStockRemovalReportItemsResponse()
        {
            // Starts the list empty so that code building the response can add items without a
            // null check.
            ReportItems = new List<StockRemovalReportItemDto>();
        }

        /// <summary>
        /// Gets or sets the stock removal report items.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<StockRemovalReportItemDto> ReportItems { get; set; }
    }
}
