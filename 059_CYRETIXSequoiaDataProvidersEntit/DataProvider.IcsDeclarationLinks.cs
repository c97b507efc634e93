using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    /// <summary>
    /// Implementation of the associated <see cref="IEntityLinkingDataProvider" />
    /// </summary>
    public partial class DataProvider : IEntityLinkingDataProvider
    {
        /// <summary>
        /// Unlinks an ICS declaration from all CDS declarations
        /// 
        /// This method will delete all links between the ICSDeclaration instance and the CDSDeclaration table
        /// allowing these declarations to  be used for linking again
        /// </summary>
        /// <param name="icsDeclarationId">The ICS declaration ID for which to unlink</param>
        public void UnlinkIcsDeclarationFromCdsDeclarations(Guid icsDeclarationId)
        {
            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            {
                Sql query = Sql.Builder
                    .Append("Delete")
                    .From("[System].[CdsDeclarationIcsDeclaration]")
                    .Where("[IcsDeclarationID] = @0", icsDeclarationId);

                m_Logger.Debug(x => x.Message(string.Format("About to execute the following query:[{0}]", query)
                    + string.Format("With args: ICS Declaration ID: [{0}]", icsDeclarationId)));

                database.Execute(query);
            }
        }

        /// <summary>
        /// Gets the ICS declaration linked to the CDS declaration
        /// </summary>
        /// <param name="cdsDeclarationId">The ID of the CDS declaration to search for</param>
        /// <returns>The ICS declaration ID</returns>
        public Guid? GetIcsDeclarationLinkedToCdsDeclaration(Guid cdsDeclarationId)
        {
            Guid? icsDeclarationId = null;

            // Check the CdsDeclarationIcsDeclaration table for the corresponding cds declaration id
            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            using(database.Enlist())
            {
                CdsDeclarationIcsDeclarationPoco declarationMatchPoco =
                    GetIcsDeclarationLinkedToCdsDeclarationFromCdsDeclarationId(database, cdsDeclarationId);

                if (declarationMatchPoco != null)
                {
                    icsDeclarationId = declarationMatchPoco.IcsDeclarationId;
                }
            }

            // Return either null or the associated Ics Declaration ID
            return icsDeclarationId;
        }

        /// <summary>
        /// Gets the ICS declarations linked to the given Job Header ID
        /// </summary>
        /// <param name="jobHeaderId">The ID of the job header for which to get linked ICS declaration</param>
        /// <returns>A list of ICS Declaration IDs linked to the given job header</returns>
        public IList<Guid> GetIcsDeclarationIdsLinkedToJobHeader(Guid jobHeaderId)
        {
            m_Logger.Debug(
                x => x.Message("About to invoke database to get ICS declarations associated with JobHeaderID: [{0}]", jobHeaderId));

            Sql query = Sql.Builder
                .Select("[JTSID].[IcsDeclarationID]")
                .From("[Job].[JobTaskStatusIcsDeclaration] [JTSID]")
                .InnerJoin("[Job].[JobTaskStatus] [JTS]")
                .On("[JTS].[JobTaskStatusID] = [JTSID].[JobTaskStatusID]")
                .Where("[JTS].[JobHeaderId] = @0", jobHeaderId);

            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            {
                return database.Fetch<Guid>(query) ?? new List<Guid>();
            }
        }

        /// <summary>
        /// Gets the ICS declarations linked to the given Shipment ID
        /// </summary>
        /// <param name="shipmentId">The ID of the shipment for which to get linked ICS declaration</param>
        /// <returns>A list of ICS Declaration IDs linked to the given shipment</returns>
        public IList<Guid> GetIcsDeclarationIdsLinkedToShipment(Guid shipmentId)
        {
            m_Logger.Debug(
                x => x.Message("About to invoke database to get ICS declarations associated with ShipmentID: [{0}]", shipmentId));

            Sql query = Sql.Builder
                .Select("[STSID].[IcsDeclarationID]")
                .From("[Shipment].[ShipmentTaskStatusIcsDeclaration] [STSID]")
                .InnerJoin("[Shipment].[ShipmentTaskStatus] [STS]")
                .On("[STS].[ShipmentTaskStatusID] = [STSID].[ShipmentTaskStatusID]")
                .Where("[STS].[ShipmentId] = @0", shipmentId);

            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            {
                return database.Fetch<Guid>(query) ?? new List<Guid>();
            }
        }

        /// <summary>
        /// Gets the ICS declarations linked to the given Consolidation ID
        /// </summary>
        /// <param name="consolidationId">The ID of the consolidation for which to get linked ICS declaration</param>
        /// <returns>A list of ICS Declaration IDs linked to the given consolidation</returns>
        public IList<Guid> GetIcsDeclarationIdsLinkedToConsolidation(Guid consolidationId)
        {
            m_Logger.Debug(
                x => x.Message("About to invoke database to get ICS declarations associated with ConsolidationID: [{0}]", consolidationId));

            Sql query = Sql.Builder
                .Select("[STSID].[IcsDeclarationID]")
                .From("[Consolidation].[ConsolidationTaskStatusIcsDeclaration] [STSID]")
                .InnerJoin("[Consolidation].[ConsolidationTaskStatus] [STS]")
                .On("[STS].[ConsolidationTaskStatusID] = [STSID].[ConsolidationTaskStatusID]")
                .Where("[STS].[ConsolidationId] = @0", consolidationId);

            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            {
                return database.Fetch<Guid>(query) ?? new List<Guid>();
            }
        }

        /// <summary>
        /// Gets the CDS declaration ID linked to the ICS declaration
        /// </summary>
        /// <param name="icsDeclarationId">The ID of the ICS declaration to search for</param>
        /// <returns>A list of CDS declarations</returns>
        public IList<Guid> GetCdsDeclarationLinkedToIcsDeclaration(Guid icsDeclarationId)
        {
            try
            {
                IcsDeclarationImpl icsDeclarationImpl = new IcsDeclarationImpl(m_DatabaseProvider);
                return icsDeclarationImpl.GetCdsDeclarationLinkedToIcsDeclaration(icsDeclarationId);

            }
            catch (Exception ex)
            {
                m_Logger.Error(
                    x =>
                        x.Message(string.Format("Error occurred getting CdsDeclarationID linked with ICS Declaration with ID [{0}]",
                            icsDeclarationId)).Exception(ex));

                throw;
            }
        }

        #region Private Methods

        /// <summary>
        /// Gets the Cds declaration linked to the ICD declaration's poco for the cds declaration id
        /// </summary>
        /// <param name="database">The database instance</param>
        /// <param name="cdsDeclarationId">The CDS Declaration ID</param>
        /// <returns>A matching CdsDeclarationIcsDeclarationPoco</returns>
        private CdsDeclarationIcsDeclarationPoco GetIcsDeclarationLinkedToCdsDeclarationFromCdsDeclarationId(
            IDatabase database, Guid cdsDeclarationId)
        {
            return database.SingleOrDefault<CdsDeclarationIcsDeclarationPoco>("WHERE CdsDeclarationID = @0",
                cdsDeclarationId);
        }

        /// <summary>
        /// Creates a new link between a job task status and a dep header
        /// </summary>
        /// <param name="depHeaderId">The dep header ID</param>
        /// <param name="jobTaskStatus">The job task status to link</param>
        /// <returns>The new JobTaskStatusDepHeaderPoco</returns>
        private JobTaskStatusDepHeaderPoco CreateNewJobTaskStatusDepHeader(Guid depHeaderId, JobTaskStatusPoco jobTaskStatus)
        {
            return new JobTaskStatusDepHeaderPoco
            {
                JobTaskStatusDepHeaderId = GuidComb.NewComb(),
                JobTaskStatusId = jobTaskStatus.JobTaskStatusId,
                DepHeaderId = depHeaderId
            };
        }

        /// <summary>
        /// Gets the job task status linked to the given declaration
        /// </summary>
        /// <param name="database">The database instance</param>
        /// <param name="declarationId">The declaration ID</param>
        /// <returns>The matching JobTaskStatusPoco or null</returns>
        private JobTaskStatusPoco GetJobTaskStatusLinkedToDeclaration(IDatabase database, Guid declarationId)
        {
            m_Logger.Debug(
                x => x.Message("Looking for JobTaskStatus record associated with declaration ID {0}", declarationId));

            Sql query = Sql.Builder
                .Select("*")
                .From("[Job].[JobTaskStatus]")
                .InnerJoin("[Job].[JobTaskStatusDeclaration]")
                .On("[Job].[JobTaskStatusDeclaration].JobTaskStatusID = [Job].[JobTaskStatus].JobTaskStatusID")
                .Where("[Job].[JobTaskStatusDeclaration].[DeclarationID] = @0 AND [Job].[JobTaskStatusDeclaration].[IsDeleted] = 0", declarationId);

            return database.SingleOrDefault<JobTaskStatusPoco>(query);
        }

        /// <summary>
        /// Creates a new job task status entry
        /// </summary>
        /// <param name="jobHeaderId">The job header ID</param>
        /// <param name="jobTask">The job task</param>
        /// <param name="userId">The ID of the user creating the entry</param>
        /// <param name="displayOrder">The display order</param>
        /// <param name="isCompleted">Whether the task is completed</param>
        /// <returns>The new JobTaskStatusPoco</returns>
        private JobTaskStatusPoco CreateNewJobTaskStatusEntry(Guid jobHeaderId, JobTaskPoco jobTask, Guid userId, int displayOrder, bool isCompleted)
        {
            DateTime now = DateTime.Now;

            return new JobTaskStatusPoco
            {
                JobTaskStatusId = GuidComb.NewComb(),
                JobHeaderId = jobHeaderId,
                JobTaskId = jobTask.JobTaskId,
                DisplayOrder = displayOrder,
                IsCompleted = isCompleted,
                CreatedBy = userId,
                CreatedOn = now,
                ModifiedBy = userId,
                ModifiedOn = now,
                IsDeleted = false,
                RowVersion = 0
            };
        }

        #endregion
    }
}
