/*
 * Loads one agent inventory record by primary key from ListAgentInventoryView, ignoring rows
 * flagged as deleted, and maps it to a private IAgentInventoryData implementation. The caller
 * supplies the persistence manager, so isolation and transaction settings come from the caller.
 * When no matching row exists, it logs at debug level and returns null.
 */
namespace CYRETIX.Sequoia.DataProviders.AgentInventory.DevForce
{
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Common.Logging;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using System;
    using Omu.ValueInjecter;

    internal class GetAgentInventoryByPrimaryKeyImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
       
        /// <summary>
        /// Finds the row whose AgentInventoryID equals agentInventoryId and whose IsDeleted is
        /// false. A deleted row is reported as not found.
        /// </summary>
        internal IAgentInventoryData GetAgentInventoryData(Guid agentInventoryId, PersistenceManager manager)
        {

            var query = new RdbQuery(typeof(ListAgentInventoryView), ListAgentInventoryView.AgentInventoryIDEntityColumn, EntityQueryOp.EQ, agentInventoryId);
            query.AddClause(ListAgentInventoryView.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
            var match = manager.GetEntity<ListAgentInventoryView>(query);

            // Both a null reference and a null entity count as not found.
            if (match == null || match.IsNullEntity)
            {
                Logger.Debug(x => x.Message("No matching record found, it may have been deleted"));
                return null;
            }

            var agentInventoryData = new AgentInventoryData();
            // InjectFrom copies properties whose names match, such as AirWaybillPrefix and
            // FlightNumber. The assignments that follow cover properties whose source names
            // differ: the ID suffix, ReceiptLocationID copied to AirportId, and Status1Set copied
            // to Status1DateTime.
            agentInventoryData.InjectFrom(match);
            agentInventoryData.AgentInventoryId = match.AgentInventoryID;
            agentInventoryData.ShedId = match.ShedID;
            agentInventoryData.SdcCodeId = match.SdcCodeID;
            agentInventoryData.AirportId = match.ReceiptLocationID;
            agentInventoryData.NominatedAgentId = match.NominatedAgentID;
            agentInventoryData.CarrierId = match.CarrierID;
            agentInventoryData.OriginId = match.OriginLocationID;
            agentInventoryData.DestinationId = match.DestinationLocationID;
            agentInventoryData.GrossWeight = match.GrossWeight;
            agentInventoryData.Status1DateTime = match.Status1Set;
            agentInventoryData.CustomsStatusId = match.CustomsStatusID;
            
            return agentInventoryData;
        }

        /// <summary>
        /// Private result type exposed only as IAgentInventoryData. It has the same property set as
        /// the private class in AgentInventoryDataProvider, but it is a separate type.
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
