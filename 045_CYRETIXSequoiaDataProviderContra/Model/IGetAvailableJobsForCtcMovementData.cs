using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the Get Available Jobs for ctc movement.
    /// </summary>
    public interface IGetAvailableJobsForCtcMovementData
    {
        /// <summary>
        /// Gets or sets the jobs.
        /// </summary>
        /// <value>The jobs.</value>
        IList<IJobForCtcMovementData> Jobs { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is last page.
        /// </summary>
        /// <value><c>true</c> if this instance is last page; otherwise, <c>false</c>.</value>
        bool IsLastPage { get; set; }
    }
}
