namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using global::ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetStockRemovalReportItemsRequest
    {
        public GetStockRemovalReportItemsRequest()
        {
            StockRemovalIdentifiers = new List<EntityIdentifierDto>();
        }

        /// <summary>
        /// Gets or sets the stock removal identifier from which the information should be retrieved.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<EntityIdentifierDto> StockRemovalIdentifiers { get; set; }
    }
}
