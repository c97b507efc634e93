/*
 * Converts an IAgentInventory domain object into an IAgentInventoryData instance for the data
 * layer. ToData first copies matching properties by convention and then sets the identifier
 * properties explicitly. The domain object holds related entities, such as shed, airport, carrier
 * and customs status, while the data contract holds only their Guid ids.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.AgentInventoryService.AgentInventoryServiceImpl
{
    /// <summary>
    /// The data class is private, so ToData is the only way code outside this class can obtain an
    /// instance of it.
    /// </summary>
    internal static class AgentInventoryDataExtensions
    {
        /// <summary>
        /// Converts <see cref="IAgentInventory"/> to the data representation <see cref="IAgentInventoryData"/>
        /// </summary>
        /// <param name="domainObject">the domain object of an agent inventory</param>
        /// <returns>The agent inventory data</returns>
        internal static IAgentInventoryData ToData(this IAgentInventory domainObject)
        {
            var agentInventoryData = new AgentInventoryData();

            // ValueInjecter's default InjectFrom copies properties whose names and types match on
            // both objects. The related-entity properties have no matching names here, so they are
            // handled by the lines that follow.
            agentInventoryData.InjectFrom(domainObject);

            // The domain Id has a different name from AgentInventoryId, so the convention copy
            // cannot fill it.
            agentInventoryData.AgentInventoryId = domainObject.Id;
            // When a related entity is null, the null-conditional leaves the nullable id null
            // instead of throwing.
            agentInventoryData.ShedId = domainObject.Shed?.Id;
            agentInventoryData.AirportId = domainObject.Airport?.Id;
            // NominatedAgentId is a non-nullable Guid and no null-conditional is used, so a domain
            // object with a null NominatedAgent throws a NullReferenceException here.
            agentInventoryData.NominatedAgentId = domainObject.NominatedAgent.Id;
            agentInventoryData.CarrierId = domainObject.Carrier?.Id;
            agentInventoryData.OriginId = domainObject.Origin?.Id;
            agentInventoryData.DestinationId = domainObject.Destination?.Id;
            agentInventoryData.CustomsStatusId = domainObject.CustomsStatus?.Id;

            return agentInventoryData;
        }

        /// <summary>
        /// These are plain auto-properties with no logic, so each one holds whatever the injection
        /// or the explicit assignments in ToData put there, or its default value otherwise.
        /// </summary>
        private class AgentInventoryData : IAgentInventoryData
        {
            public Guid AgentInventoryId { get; set; }
            public Guid? ShedId { get; set; }
            public Guid? SdcCodeId { get; set; }
            public Guid? AirportId { get; set; }
            public string AirWaybillPrefix { get; set; }
            public string AirWaybillMaster { get; set; }
            public string AirWaybillHouse { get; set; }
            public string AirWaybillSplitReference { get; set; }
            public int? PiecesExpected { get; set; }
            public int PiecesReceived { get; set; }
            public decimal? GrossWeight { get; set; }
            public Guid NominatedAgentId { get; set; }
            public Guid? CarrierId { get; set; }
            public string FlightNumber { get; set; }
            public string GoodsDescription { get; set; }
            public bool? IsPreArrival { get; set; }
            public Guid? OriginId { get; set; }
            public Guid? DestinationId { get; set; }
            public DateTime? FlightDate { get; set; }
            public DateTime? Status1DateTime { get; set; }
            public Guid? CustomsStatusId { get; set; }
            public string CustomsSummaryText { get; set; }
            public DateTime? CustomsSummaryTime { get; set; }
            public Guid? ModifiedBy { get; set; }
            public DateTime? ModifiedOn { get; set; }
            public bool? Status2Set { get; set; }
            public DateTime? CcsCreationTime { get; set; }
            public DateTime CreatedOn { get; set; }
            public bool? IsMaster { get; set; }
            public DateTime? Finalised { get; set; }
            public string AgentReference { get; set; }
        }
    }
}
