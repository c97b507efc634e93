namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using System;

    /// <summary>
    /// Logic for processing stock adjustments. Used to provide a consistent pathway for manual stock adjustments and those 
    /// caused as a result of a change instruction.
    /// </summary>
    public interface IStockItemAdjustmentLogic
    {
        IStockRecordEvent CreateStockAdjustment(IStockRecordEvent stockRecordEvent, int stockItemNumber, string userName, Guid userId);
        IStockRecordEvent CreateChangeOwnerEvent(IStockRecordEvent stockRecordEvent, int stockItemNumber, string userName, Guid userId);
    }

    /// <summary>
    /// Interface to enable the supplying of data to the Adjustment logic
    /// </summary>
    public interface IStockItemAdjustmentLogicArguments
    {
        string Notes { get; set; }
        decimal Quantity { get; set; }
        decimal Value { get; set; }
        decimal? NetMass { get; set; }
        decimal? GrossMass { get; set; }
        string UserName { get; set; }
        Guid UserId { get; set; }
    }
}
