using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Holds a page of unassigned agent inventory records
    /// </summary>
    public interface IUnassignedAgentInventoryRecordForNctsResultsPageData
    {
        /// <summary>
        /// The unassigned agent inventory records on the page
        /// </summary>
        List<IAgentInventoryRecordForCtcMovementData> UnassignedAgentInventoryRecords { get; set; }

        /// <summary>
        /// Boolean flag to know if we are on the last page for the requested
        /// records
        /// </summary>
        bool IsLastPage { get; set; }
    }
}
