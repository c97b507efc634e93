using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Consolidation.PetaPoco
{
    /// <summary>
    /// A page of consolidations available for a CTC movement.
    /// </summary>
    public class GetAvailableConsolidationsForCtcMovementData : IGetAvailableConsolidationsForCtcMovementData
    {
        public IList<IConsolidationForCtcMovementData> Consolidations { get; set; }

        public bool IsLastPage { get; set; }
    }
}
