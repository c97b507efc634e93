namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    /// MovementStatusHistoryData DataProvider contract class
    /// </summary>
    public interface IMovementStatusHistoryData
    {
        /// <summary>
        /// Gets or sets the NctsMovementStatusHistoryId
        /// </summary>
        Guid NctsMovementStatusHistoryId { get; set; }

        /// <summary>
        /// Gets or sets the NctsMovementId
        /// </summary>
        Guid NctsMovementId { get; set; }

        /// <summary>
        /// Gets or sets the Status
        /// </summary>
        string Status { get; set; }

        /// <summary>
        /// Gets or sets the Details
        /// </summary>
        string Details { get; set; }

        /// <summary>
        /// Gets or sets the EventTime
        /// </summary>
        DateTime EventTime { get; set; }
    }
}
