using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Interface for <see cref="UnassignedAgentInventorySummary"/>.
    /// </summary>
    public interface IUnassignedAgentInventorySummary : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the shed code.
        /// </summary>
        ///  <value>
        /// The shed code.
        /// </value>
        string ShedCode { get; set; }

        /// <summary>
        /// Gets or sets the airport of arrival.
        /// </summary>
        ///  <value>
        /// The airport of arrival.
        /// </value>
        string AirportOfArrival{ get; set; }

        /// <summary>
        /// Gets or sets the air waybill master.
        /// </summary>
        ///  <value>
        /// The air waybill master.
        /// </value>
        string AirWaybillMaster{ get; set; }

        /// <summary>
        /// Gets or sets the air waybill house.
        /// </summary>
        ///  <value>
        /// The air waybill house.
        /// </value>
        string AirWaybillHouse { get; set; }

        /// <summary>
        /// Gets or sets the split.
        /// </summary>
        ///  <value>
        /// The split.
        /// </value>
        string Split{ get; set; }

        /// <summary>
        /// Gets or sets the airport of origin.
        /// </summary>
        ///  <value>
        /// The airport of origin.
        /// </value>
        string AirportOfOrigin { get; set; }

        /// <summary>
        /// Gets or sets the airport of destination.
        /// </summary>
        ///  <value>
        /// The airport of destination.
        /// </value>
        string AirportOfDestination { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        ///  <value>
        /// The created on time and date.
        /// </value>
        DateTime CreatedOn { get; set; }
    }
}
