namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;

    using global::ProtoBuf;

    /// <summary>
    /// Represents a request the update a stock removal.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UpdateStockRemovalRequest
    {
        /// <summary>
        /// Gets or sets a value containing the stock removal to update.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public StockRemovalDto StockRemoval { get; set; }
    }
}
