/*
 * Reads and writes NCTS movement, status and guarantee data, copying each PetaPoco row object onto
 * a contract data object with ValueInjecter's InjectFrom. Each method gets its own database from
 * m_DatabaseProvider inside a using block, so nothing is shared between calls. Failures are logged
 * with context and rethrown unchanged. The guarantee report builds its SQL from a Sequoia query:
 * the generator's where clause and parameters are reworked together with latestCreatedOn, and the
 * rows are capped at a configured page size and ordered by movement date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain;
using CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Properties;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco
{
    public partial class DataProvider : INctsDataProvider
    {
        /// <summary>
        /// Gets the allocated allocated consignment items associated to a guarantee reference.
        /// </summary>
        /// <param name="guaranteeReference">The guarantee reference.</param>
        /// <returns><see cref="IList{IAllocatedMovementGuaranteeItemData}"/> containing allocated movement guarantee item data or Empty list</returns>
        public IList<IAllocatedMovementGuaranteeItemData> GetAllocatedMovementGuaranteeItems(string guaranteeReference)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // PetaPoco adds the SELECT for the view itself when given only a WHERE string,
                    // and @0 binds guaranteeReference as a parameter rather than splicing it into
                    // the SQL.
                    var result = database.Fetch<AllocatedMovementGuaranteeItemViewPoco>("Where [GuaranteeReference] = @0",
                                                                                        guaranteeReference);
                    var returnValue = new List<IAllocatedMovementGuaranteeItemData>();

                    // Both a null and an empty fetch return the new empty list, so callers always
                    // get a list and never null.
                    if (result == null || !result.Any())
                    {
                        Logger.Debug(x => x.Message(string.Format("Database returned no Movement guarantee Items associated to guaranteeReference: [{0}]", guaranteeReference)));
                        return returnValue;
                    }

                    Logger.Debug(x => x.Message(string.Format("Database returned {0} Movement guarantee items associated to guaranteeReference: [{1}]", result.Count, guaranteeReference)));

                    
                    foreach (var pocoItem in result)
                    {
                        IAllocatedMovementGuaranteeItemData movementGuaranteeItemData = new AllocatedMovementGuaranteeItemData();
                        // InjectFrom copies properties that match by name and type; NetWeight is
                        // set separately below because the row holds it as a nullable value that
                        // needs Convert.ToDecimal, so a row without a weight keeps whatever the
                        // data object already had.
                        movementGuaranteeItemData.InjectFrom(pocoItem);

                        if (pocoItem.NetWeight.HasValue)
                        {
                            movementGuaranteeItemData.NetWeight = Convert.ToDecimal(pocoItem.NetWeight.Value);
                        }

                        returnValue.Add(movementGuaranteeItemData);
                    }

                    return returnValue;

                }
            }
            catch (Exception ex)
            {
                //Should never occur but just incase
                Logger.Error(x => x.Message(string.Format("An unexpected exception occured when GetAllocatedMovementGuaranteeItems invoked for guaranteeReference: [{0}].", guaranteeReference)).Exception(ex));

                // A bare throw keeps the original stack trace for the caller after logging.
                throw;
            }
        }

        /// <summary>
        /// Gets all the Ncts Status records.
        /// </summary>
        /// <returns><see cref="IList{INctsStatusData}"/> containing Ncts Status data records</returns>
        public IList<INctsStatusData> GetNctsStatuses()
        {
            Logger.Debug(x => x.Message("Getting all Ncts Status records"));
            try
            {
                List<NctsStatusPoco> nctsStatuses;

                // The database is disposed as soon as the rows are fetched, and the mapping below
                // works on the list already in memory.
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // The always-true condition fetches every row, because PetaPoco expects a
                    // WHERE-style string here and builds the SELECT itself.
                    nctsStatuses = database.Fetch<NctsStatusPoco>("WHERE 1=1");
                }

                var returnValue = new List<INctsStatusData>();

                // If the fetch yields null, the method returns an empty list rather than null.
                if (nctsStatuses != null)
                {
                    foreach (var poco in nctsStatuses)
                    {
                        INctsStatusData statusData = new NctsStatusData();
                        statusData.InjectFrom(poco);
                        
                        returnValue.Add(statusData);
                    }
                }

                return returnValue;

            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured during GetNctsStatuses").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Records the movement status history.
        /// </summary>
        /// <param name="movementStatusHistoryData">The movement status history data.</param>
        /// <returns><see cref="IMovementStatusHistoryData"/> - If success returns same item as input,otherwise (null)</returns>
        /// <exception cref="System.Exception">Various exceptions depending on the situation and underlying provider implementation </exception>
        public IMovementStatusHistoryData RecordMovementStatusHistory(IMovementStatusHistoryData movementStatusHistoryData)
        {
            // A null input returns null at once, with no logging and no database call.
            if (movementStatusHistoryData == null)
            {
                return null;
            }

            Logger.Debug(x => x.Message(string.Format("About to insert movement status history row  with NctsMovementId: [{0}]",
                                        movementStatusHistoryData.NctsMovementId)));

            try
            {
                // Only an empty id is replaced, so an id supplied by the caller is inserted as
                // given; the new id is written onto the input object, so the instance returned
                // below carries it.
                if (movementStatusHistoryData.NctsMovementStatusHistoryId == Guid.Empty)
                {
                    movementStatusHistoryData.NctsMovementStatusHistoryId = GuidComb.NewComb();
                }

                var movementStatusHistoryPoco = new MovementStatusHistoryPoco();

                // The POCO is filled only after the id is set, so the inserted row and the
                // returned object hold the same id.
                movementStatusHistoryPoco.InjectFrom(movementStatusHistoryData);

                using (var database = m_DatabaseProvider.GetDatabase())
                {

                    database.Insert(movementStatusHistoryPoco);
                }

                // The same instance that was passed in is returned, not a copy built from the
                // inserted row.
                return movementStatusHistoryData;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured in RecordMovementStatusHistory").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Gets the CT Guarantee records.
        /// </summary>
        /// <param name="sequoiaQuery">The seququoia query.</param>
        /// <param name="latestCreatedOn">The latest created on.</param>
        /// <returns><see cref="IList{ICtGuaranteeSummaryData}"/> containing CT guarantee records or empty collection</returns>
        public IList<ICtGuaranteeSummaryData> GetCtGuaranteeRecords(ISequoiaQuery sequoiaQuery, DateTime? latestCreatedOn)
        {
            try
            {
                Logger.Debug(
                    x =>
                    x.Message("Getting profit and loss records matching Sequoua query [{0}]", sequoiaQuery.ToString()));

                SqlWhereClause sqlWhereClause = m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);

                // The parameters are built first because their count is passed into the
                // where-clause step below.
                object[] parameters = GetSqlParameters(sqlWhereClause.Parameters, latestCreatedOn);

                var whereClause = GetSanitisedSqlWhereClause(sqlWhereClause.WhereClause, latestCreatedOn,
                                                             parameters.Length,
                                                             "MovementDate");

                var selectFields = CtGuaranteeSummaryPoco.GetPropertyNames();

                // The select list starts with DISTINCT TOP and the configured page size, so at
                // most that many distinct rows come back per call.
                var selectFieldsBuilder = new StringBuilder(string.Format("DISTINCT TOP {0} ", Settings.Default.DefaultCtGuaranteeRecordPageSize));

                foreach (var field in selectFields)
                {
                    // Each field is followed by a comma and space, and the trailing pair is cut
                    // off below; for fields A and B with a page size of 50 the text becomes
                    // "DISTINCT TOP 50 A, B, " and then "DISTINCT TOP 50 A, B".
                    selectFieldsBuilder.AppendFormat("{0}, ", field);
                }

                // The whole column list is passed as one item, so PetaPoco emits it unchanged
                // after SELECT.
                Sql sql =
                    Sql.Builder.Select(new object[] { selectFieldsBuilder.ToString().Substring(0, selectFieldsBuilder.Length - 2) })
                       .From("[Ncts].[CtGuaranteeReportView]");

                // With an empty clause, no WHERE is added and the query returns the first rows of
                // the whole view, up to the page size.
                if (!string.IsNullOrEmpty(whereClause))
                {
                    sql.Where(whereClause, parameters);
                }

                // Sorting by MovementDate ascending means the TOP limit keeps the earliest
                // movements first.
                sql.OrderBy("[MovementDate] ASC");

                IList<CtGuaranteeSummaryPoco> results;
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        results = database.Fetch<CtGuaranteeSummaryPoco>(sql);
                    }
                }

                IList<ICtGuaranteeSummaryData> returnValue = new List<ICtGuaranteeSummaryData>();

                // Each row is mapped by InjectFrom alone; unlike the movement guarantee items, no
                // property gets special handling here.
                foreach (CtGuaranteeSummaryPoco poco in results)
                {
                    ICtGuaranteeSummaryData data = new CtGuaranteeSummaryData();

                    data.InjectFrom(poco);

                    returnValue.Add(data);
                }

                return returnValue;
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x => x.Message("Exception occurred while getting ct guarantee records").Exception(ex));

                throw;
            }
        }

        /// <summary>
        /// Gets the agent inventory ids associated to specified Ncts movement by retrieving the records from NctsShipmentConsignment table
        /// </summary>
        /// <param name="nctsMovementId">The Ncts movement id.</param>
        /// <returns><see cref="IList{Guid}"/> containing various ids</returns>
        public IList<Guid> GetAgentInventoryIdsAssociatedToNctsMovement(Guid nctsMovementId)
        {
            // The query is built outside the try because it does not touch the database; the Is
            // Not Null filter keeps null ids out, so every Guid returned comes from a row that has
            // one.
            Sql sql = Sql.Builder.Select(new object[] { "[AgentInventoryID]" })
                         .From("[Ncts].[NctsShipmentConsignment]")
                         .Where("[NctsMovementID] = @0 AND [AgentInventoryID] Is Not Null", nctsMovementId);

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // Fetch<Guid> maps the single selected column straight to Guid values, and
                    // PetaPoco's list is returned as is, empty when the movement has no matching
                    // rows.
                    return database.Fetch<Guid>(sql);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message(string.Format(
                        "An unexpected exception occured when getting AgentInventory IDs from [Ncts].[NctsShipmentConsignment] table for NctsMovementID: [{0}]",
                        nctsMovementId)).Exception(ex));

                throw;
            }
        }
    }
}
