namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;

    /// <summary>
    /// Response for the <see cref="ICustomsWarehousingService.ResetRemovalState"/> operation.
    /// </summary>
    public class ResetRemovalStateResponse
    {
        /// <summary>
        /// Gets or sets contains the updated stock removal.
        /// </summary>
        public StockRemovalDto StockRemoval { get; set; } 
    }
}
