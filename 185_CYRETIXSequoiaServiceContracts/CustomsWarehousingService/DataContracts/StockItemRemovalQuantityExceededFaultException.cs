namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Fault is returned from the service when a user tries to create a removal which exceeds the available stock on the specified stock item.
    /// </summary>
    [DataContract]
    public class StockItemRemovalQuantityExceededFaultException
    {
        /// <summary>
        /// Gets or sets the stock lot number whose exceeded removal quantity is causing this fault.
        /// </summary>
        [DataMember]
        public string StockLotNumber { get; set; }
    }
}
