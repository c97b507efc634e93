using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// The interface for transit offices.
    /// </summary>
    public interface INctsTransitOffice : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the destination customs office.
        /// </summary>
        /// <value>
        /// The destination customs office. 
        /// </value>
        String DestinationCustomsOffice { get; set; }

        /// <summary>
        /// Gets or sets the arrival time.
        /// </summary>
        /// <value>
        /// The arrival time.
        /// </value>
        Nullable<DateTime> ArrivalTime { get; set; }

        /// <summary>
        /// Gets or sets the transit office's order.
        /// </summary>
        /// <value>
        /// The order.
        /// </value>
        int Order { get; set; }
    }
}
