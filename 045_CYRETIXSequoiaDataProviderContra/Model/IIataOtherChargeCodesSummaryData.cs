using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the Iata Other Charge Code summary data.
    /// </summary>
    public interface IIataOtherChargeCodesSummaryData
    {
        /// <summary>
        /// Gets or sets the Iata Other Charge Code Summary id.
        /// </summary>
        /// <value>
        /// The Iata other charge code summary id.
        /// </value>
        Guid IataOtherChargeCodeSummaryId { get; set; }

        /// <summary>
        /// Gets or sets the Iata other charge code summary code.
        /// </summary>
        /// <value>
        /// The Iata other charge code summary code.
        /// </value>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Iata other charge code summary description.
        /// </summary>
        /// <value>
        /// The Iata other charge code summary description.
        /// </value>
        string Description{ get; set; }
    }
}
