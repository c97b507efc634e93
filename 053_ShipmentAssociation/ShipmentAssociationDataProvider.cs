using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using PetaPoco;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.ShipmentAssociation.PetaPoco.Models;

namespace CYRETIX.Sequoia.DataProviders.ShipmentAssociation.PetaPoco
{
    /// <summary>
    /// Implementation of all Shipment Association Data Provider Operations
    /// </summary>
    public class ShipmentAssociationDataProvider : IShipmentAssociationDataProvider
    {
         /// <summary>
         /// Reference to the logger
         /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// PetaPoco Database Provider - Required to establish database connections
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        /// <summary>
        /// Constructor to configure Shipment Association Data Provider
        /// </summary>
        public ShipmentAssociationDataProvider(IDatabaseProvider databaseProvider)
        {
            this.m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Attempts to get a shipment id in instances where a shipment is associated (linked)
        /// to a Ics Declaration
        /// </summary>
        /// <param name="icsDeclarationId">the ics declaration associated to a shipment</param>
        /// <returns>the assoicated shipment id</returns>
        public Guid? GetShipmentLinkedToIcsDeclaration(Guid icsDeclarationId)
        {
            var readOnlyIcsDeclarationId = icsDeclarationId;

            try
            {
                using (var database = this.m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(x => x.Message(string.Format("About to query database to get Shipment linked to ICS declaration ID: [{0}]", readOnlyIcsDeclarationId)));

                    Sql sql =
                        Sql.Builder.Select(
                            "[ShipmentID]")
                        .From("[Shipment].[ShipmentTaskStatus]")
                        .InnerJoin("[Shipment].[ShipmentTaskStatusIcsDeclaration]")
                        .On("[ShipmentTaskStatusIcsDeclaration].[ShipmentTaskStatusID] = [ShipmentTaskStatus].[ShipmentTaskStatusID]")
                        .Where("[IcsDeclarationID] = @0", readOnlyIcsDeclarationId);

                    return database.FirstOrDefault<Guid?>(sql);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to get ICS declarations for shipment id:[{0}]", readOnlyIcsDeclarationId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Unlinks any Shipment that has an associated ICS declaration.
        /// </summary>
        /// <param name="icsDeclarationId">the id of the ICS declaration whose link must be removed</param>
        public void UnlinkIcsDeclarationFromShipment(Guid icsDeclarationId)
        {
            var readOnlyIcsDeclarationId = icsDeclarationId;

            using (var database = this.m_DatabaseProvider.GetDatabase())
            {
                m_Logger.Debug(x => x.Message(string.Format("About to invoke database to delete link for ICS declaration ID: [{0}] to any associated shipment", readOnlyIcsDeclarationId)));

                var sql =
                    Sql.Builder.Append("DELETE")
                        .From("[Shipment].[ShipmentTaskStatusIcsDeclaration]")
                        .Where("[IcsDeclarationID] = @0", readOnlyIcsDeclarationId);

                var rows = database.Execute(sql);

                m_Logger.Debug(x => x.Message("Query [{0}] updated [{1}] results", sql.SQL, rows));
            }
        }

        /// <summary>
        /// Links to a shipment a specific ICS declaration
        /// </summary>
        /// <param name="declarationId">ics declaration</param>
        /// <param name="shipmentId">shipment to be linked</param>
        public void LinkIcsDeclarationToShipment(Guid declarationId, Guid shipmentId)
        {
            var readOnlyDeclarationId = declarationId;
            var read_onlyShipmentId = shipmentId;

            using (var database = this.m_DatabaseProvider.GetDatabase())
            {
                var tasks = this.GetAllShipmentAssociatedTasks(read_onlyShipmentId, database);

                var icsTaskTypeId = this.GetShipmentTaskTypePoco("shipmentTask://exports.icsCustomsAction", database).TaskTypeId;

                var existingIcsTask = tasks == null ? null : (from x in tasks
                                                              where "shipmentTask://exports.icsCustomsAction".Equals(x.TaskType, StringComparison.OrdinalIgnoreCase) && x.IcsDeclarationId == null
                                                              select x).FirstOrDefault();

                Guid shipmentTaskStatusId;

                if (existingIcsTask != null)
                {
                    m_Logger.Debug(x => x.Message("Found existing Shipment Task Status with ID [{0}] for Shipment ID [{1}]", existingIcsTask.ShipmentTaskStatusId, read_onlyShipmentId));

                    shipmentTaskStatusId = existingIcsTask.ShipmentTaskStatusId;
                }
                else
                {
                    var position = (tasks != null && tasks.Any())
                            ? tasks.Max(x => x.Position) + 50
                            : 50;

                    var taskStatusToInsert = this.CreateShipmentTaskStatusPoco(read_onlyShipmentId, icsTaskTypeId, position);

                    m_Logger.Debug(x => x.Message("Inserting new Shipment Task Status with ID [{0}] for Shipment ID [{1}]", taskStatusToInsert.ShipmentTaskStatusId, read_onlyShipmentId));

                    database.Insert(taskStatusToInsert);

                    shipmentTaskStatusId = taskStatusToInsert.ShipmentTaskStatusId;
                }

                var icsTask = this.CreateShipmentTaskStatusIcsDeclarationPoco(shipmentTaskStatusId, readOnlyDeclarationId);

                m_Logger.Debug(x => x.Message("Inserting new ICS Shipment Task Status with ID [{0}] for Shipment ID [{1}] with ICS declaration ID [{2}]", shipmentTaskStatusId, read_onlyShipmentId, readOnlyDeclarationId));

                database.Insert(icsTask);
            }
        }

        /// <summary>
        /// Get all the associated tasks to a shipment id from database
        /// </summary>
        /// <param name="shipmentId">shipment id associated to a specific clearnace</param>
        /// <returns>List of tasks associated to a shipment</returns>
        public IList<IShipmentTaskData> GetShipmentTasks(Guid shipmentId)
        {
            var readOnlyShipmentId = shipmentId;

            using (var database = this.m_DatabaseProvider.GetDatabase())
            {
                m_Logger.Debug(x => x.Message("Querying Database view Shipment.ShipmentTaskStatus for Shipment with ID [{0}]", readOnlyShipmentId));

                return this.GetAllShipmentAssociatedTasks(readOnlyShipmentId, database);
            }
        }

        /// <summary>
        /// Gets all the associated tasks and data for a specific shipment
        /// </summary>
        /// <param name="shipmentId">shipment id to be fetched</param>
        /// <param name="database">database instance</param>
        /// <returns>list of tasks with task specific metadata as well</returns>
        private IList<IShipmentTaskData> GetAllShipmentAssociatedTasks(Guid shipmentId, IDatabase database)
        {
            var readOnlyShipmentId = shipmentId;

            var sql = Sql.Builder
                .Select("*")
                .From("[Shipment].[ShipmentTaskStatusView]")
                .Where("[ShipmentTaskStatusView].[ShipmentID] = @0", shipmentId);

            var taskPocos = database.Fetch<ShipmentTaskStatusViewPoco>(sql);

            m_Logger.Debug(x => x.Message("Mapping Poco to Data Shipment Tasks for Shipment with ID [{0}]", readOnlyShipmentId));

            return taskPocos.Select(x => x.ToData()).ToList();
        }

        /// <summary>
        /// Create object to capture ics declaration id linked to a specific shipment
        /// </summary>
        /// <param name="shipmentTaskStatusId">shipment id</param>
        /// <param name="icsDeclarationId">ics declaration id</param>
        /// <returns>shipment task status and ics declaration id object</returns>
        private ShipmentTaskStatusIcsDeclarationPoco CreateShipmentTaskStatusIcsDeclarationPoco(Guid shipmentTaskStatusId, Guid icsDeclarationId)
        {
            return new ShipmentTaskStatusIcsDeclarationPoco()
            {
                ShipmentTaskStatusId = shipmentTaskStatusId,
                IcsDeclarationId = icsDeclarationId,
                ShipmentTaskStatusIcsDeclarationId = GuidComb.NewComb(),
            };
        }

        /// <summary>
        /// Create new shipment task status poco
        /// </summary>
        /// <param name="shipmentId">shipment id</param>
        /// <param name="taskTypeId">task type</param>
        /// <param name="position">position within the pro</param>
        /// <returns>Shipment Task Status Poco</returns>
        private ShipmentTaskStatusPoco CreateShipmentTaskStatusPoco(Guid shipmentId, Guid taskTypeId, int position)
        {
            return new ShipmentTaskStatusPoco()
            {
                ShipmentTaskStatusId = GuidComb.NewComb(),
                ShipmentId = shipmentId,
                TaskTypeId = taskTypeId,
                Position = position,
            };
        }

        /// <summary>
        /// Gets the shipment task type with the given URI task key.
        /// </summary>
        /// <returns>The shipment task type; otherwise <c>null</c>.</returns>
        private ShipmentTaskTypePoco GetShipmentTaskTypePoco(string shipmentTaskTypeKey, IDatabase database)
        {
            m_Logger.Debug(x => x.Message("Looking for ShipmentTaskType with URI TaskKey [{0}]", shipmentTaskTypeKey));

            return database.FirstOrDefault<ShipmentTaskTypePoco>("WHERE Uri = @0", shipmentTaskTypeKey);
        }
    }
}
