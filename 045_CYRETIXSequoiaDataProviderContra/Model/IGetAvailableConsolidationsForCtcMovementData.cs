using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the get available consolidations for ctc movement data.
    /// </summary>
    public interface IGetAvailableConsolidationsForCtcMovementData
    {
        /// <summary>
        /// Gets or sets the consolidations.
        /// </summary>
        /// <value>The consolidations.</value>
        IList<IConsolidationForCtcMovementData> Consolidations { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is last page.
        /// </summary>
        /// <value><c>true</c> if this instance is last page; otherwise, <c>false</c>.</value>
        bool IsLastPage { get; set; }
    }
}
