/*
 * Reads and updates agent inventory rows through PetaPoco, and pages through two database views of
 * unassigned agent inventories filtered by a Sequoia query. Each public method opens its own
 * database from the injected provider and enlists it. It does its work inside both using blocks,
 * and on failure it logs the error and rethrows it. The two paging methods share one path: the
 * injected generator turns the query into a WHERE clause and parameters,
 * GetSanitisedSqlWhereClause strips a leading "Where", and BuildDynamicPaginationQuery wraps the
 * result in a SELECT ordered by CreatedOn. PetaPoco's Page call then returns one page, which is
 * copied into private result classes. The object keeps no state between calls beyond its injected
 * dependencies and its logger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProviders.AgentInventory.PetaPoco.Domain;
using CYRETIX.Sequoia.DataProviders.AgentInventory.PetaPoco.Properties;
using PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Common.Logging;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.AgentInventory.PetaPoco
{
    public class DataProvider : IAgentInventoryDataProviderPetaPoco
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// GetCurrentMethod runs here as part of the constructor, so DeclaringType is DataProvider
        /// and log entries are tagged with this class.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ISequoiaQueryToSqlGenerator m_SequoiaQueryToSqlGenerator;

        public DataProvider(IDatabaseProvider databaseProvider, ISequoiaQueryToSqlGenerator sequoiaQueryToSqlGenerator)
        {
            m_DatabaseProvider = databaseProvider;
            m_SequoiaQueryToSqlGenerator = sequoiaQueryToSqlGenerator;
        }

        /// <summary>
        /// Returns the CommunityHandlingCode of every row in
        /// Ccsuk.AgentInventoryCommunityHandlingCode for the given id, one string per row; an id
        /// with no rows gives an empty list rather than an error.
        /// </summary>
        public IList<string> GetCommunityHandlingCodes(Guid agentInventoryId)
        {
            m_Logger.Debug(x => x.Message("Getting CommunityHandlingCodes for AgentInventoryId ID [{0}]", new object[] { agentInventoryId }));

            try
            {
                // Nested using blocks unwind inner first, so the enlist scope is disposed before
                // the database itself.
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // The id goes in as positional parameter @0, so it reaches SQL as a parameter
                    // value and is not spliced into the statement text.
                    var sqlStatement = global::PetaPoco.Sql.Builder
                        .Select("CommunityHandlingCode")
                        .From("Ccsuk.AgentInventoryCommunityHandlingCode")
                        .Where("AgentInventoryID = @0", agentInventoryId);

                    // Fetch maps the single selected column straight to string values.
                    return db.Fetch<string>(sqlStatement);
                }
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the original exception with its stack trace after
                // logging, so callers still see the failure.
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting retrieve CommunityHandlingCodes for agentInventory ID [{0}]", new object[] { agentInventoryId }).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Loads the stored row, overlays the incoming values and writes the whole row back. Single
        /// throws if no row, or more than one row, has this id, and that exception is logged and
        /// rethrown like any other.
        /// </summary>
        public void UpdateAgentInventory(IAgentInventoryData agentInventoryToUpdate)
        {
            m_Logger.Debug(x => x.Message(string.Format("Updating AgentInventory record with ID {0}", agentInventoryToUpdate.AgentInventoryId)));

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    var dbModel = db.Single<AgentInventoryPoco>("WHERE [AgentInventoryID] = @0", agentInventoryToUpdate.AgentInventoryId);

                    // InjectFrom copies each property whose name and type match between the two
                    // objects; Status1Set is then set from Status1DateTime, a differently named
                    // property that this copy does not map.
                    dbModel.InjectFrom(agentInventoryToUpdate);
                    dbModel.Status1Set = agentInventoryToUpdate.Status1DateTime;
                    // RowVersion is raised by one from whatever value dbModel holds after the
                    // copy, so a value of 7 is written back as 8.
                    dbModel.RowVersion = dbModel.RowVersion + 1;
                    db.Update(dbModel);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message(string.Format("Unexpected error occurred updating AgentInventory with ID {0}", agentInventoryToUpdate.AgentInventoryId)).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns one page of rows from [Job].[UnassignedAgentInventoryRecordsView] that match the
        /// query, with the page size taken from application settings, plus a flag saying whether
        /// this is the last page.
        /// </summary>
        public IFindAgentInventoriesNotLinkedToJobData FindAgentInventoriesNotLinkedToJob(ISequoiaQuery sequoiaQuery, int pageNumber)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Getting unassigned agent inventories matching Sequoia query [{0}]", new[] { sequoiaQuery.ToString() }));

                var sqlWhereClause = m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);
                var defaultPageSize = Settings.Default.DefaultUnassignedAgentInventoriesPageSize;

                // PetaPoco's Where call adds its own WHERE keyword, so a leading "Where" from the
                // generator is stripped first to avoid "WHERE WHERE".
                var sanitisedWhereClause = GetSanitisedSqlWhereClause(sqlWhereClause.WhereClause);
                var sqlParameters = sqlWhereClause.Parameters;

                var sqlQuery = BuildDynamicPaginationQuery(sanitisedWhereClause, sqlParameters, "[Job].[UnassignedAgentInventoryRecordsView]");

                List<AgentInventoryNotLinkedToJobPoco> items;
                bool isLastPage;

                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // Page takes long values, hence the conversions. PetaPoco page numbers start
                    // at 1, and it runs a count query to fill TotalPages.
                    var queryResult = db.Page<AgentInventoryNotLinkedToJobPoco>(Convert.ToInt64(pageNumber), Convert.ToInt64(defaultPageSize), sqlQuery);
                    items = queryResult.Items;
                    // Any page at or beyond the last counts as last. With 45 matching rows and a
                    // page size of 20, TotalPages is 3, so page 2 gives false and pages 3 and
                    // above give true. With no matching rows TotalPages is 0, and every page is
                    // last.
                    isLastPage = queryResult.TotalPages <= pageNumber;
                }

                var agentInventoryNotLinkedToJobDataList = new List<IAgentInventoryNotLinkedToJobData>();

                foreach (var agentInventoryNotLinkedToJobPocoModel in items)
                {
                    IAgentInventoryNotLinkedToJobData agentInventoryNotLinkedToJobDataModel = new AgentInventoryNotLinkedToJobData();
                    // The convention copy matches by name and type; AirWaybillMaster and
                    // AgentInventoryId are then assigned explicitly, so those two fields are set
                    // on every item whatever the copy matched.
                    agentInventoryNotLinkedToJobDataModel.InjectFrom(agentInventoryNotLinkedToJobPocoModel);

                    agentInventoryNotLinkedToJobDataModel.AirWaybillMaster = agentInventoryNotLinkedToJobPocoModel.AirWaybillMaster;
                    agentInventoryNotLinkedToJobDataModel.AgentInventoryId = agentInventoryNotLinkedToJobPocoModel.AgentInventoryId;

                    agentInventoryNotLinkedToJobDataList.Add(agentInventoryNotLinkedToJobDataModel);
                }

                // The list is assigned as built, so an empty page returns an empty list with
                // IsLastPage still taken from the count.
                return new FindAgentInventoriesNotLinkedToJobData { AgentInventoriesNotLinkedToJobData = agentInventoryNotLinkedToJobDataList, IsLastPage = isLastPage };
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Exception occurred while getting un-assigned agent inventory records")
                    .Exception(ex));

                throw;
            }
        }

        /// <summary>
        /// Follows the same paging path as FindAgentInventoriesNotLinkedToJob, but over
        /// [Ncts].[UnassignedAgentInventoryRecordsForNctsView] with its own page-size setting, and
        /// it maps rows property by property instead of by convention copy.
        /// </summary>
        public IUnassignedAgentInventoryRecordForNctsResultsPageData GetAvailableAgentInventoryRecordsForCtcMovement(ISequoiaQuery sequoiaQuery, int pageNumber)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Received request to {0}", "GetAvailableAgentInventoryRecordsForCtcMovement"));

                var sqlWhereClause = m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);
                var defaultPageSize = Settings.Default.DefaultAvailableAgentInventoryRescordsForCtcMovementPageSize;

                m_Logger.Debug(x => x.Message("Calling GetSanitisedSqlWhereClause [{0}]", new[] { sqlWhereClause.WhereClause }));

                var sanitisedWhereClause = GetSanitisedSqlWhereClause(sqlWhereClause.WhereClause);
                var sqlParameters = sqlWhereClause.Parameters;

                m_Logger.Debug(x => x.Message("Calling BuildDynamicPaginationQuery with sanitisedWhereClause[{0}]", new[] { sanitisedWhereClause }));

                var sqlQuery = BuildDynamicPaginationQuery(sanitisedWhereClause, sqlParameters, "[Ncts].[UnassignedAgentInventoryRecordsForNctsView]");

                List<UnassignedAgentInventoryRecordsForNctsViewPoco> items;
                bool isLastPage;

                m_Logger.Debug(x => x.Message("Enlisting Database"));

                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    var queryResult = db.Page<UnassignedAgentInventoryRecordsForNctsViewPoco>(Convert.ToInt64(pageNumber), Convert.ToInt64(defaultPageSize), sqlQuery);
                    items = queryResult.Items;
                    isLastPage = queryResult.TotalPages <= pageNumber;
                }

                m_Logger.Debug(x => x.Message("Adding agent invneotry records to agentInvnetoryRecordsForCtcMovementDataList"));

                // Each view row is copied field by field. The Cast is needed because a list of the
                // concrete class cannot be assigned where a list of the interface type is
                // expected.
                var agentInvnetoryRecordsForCtcMovementDataList = items.Select(poco => new AgentInventoryRecordForCtcMovement
                                                                                       {
                                                                                           AirWaybillMaster = poco.AirWaybillMaster,
                                                                                           Split = poco.Split,
                                                                                           AgentInventoryId = poco.AgentInventoryId,
                                                                                           AirportOfArrival = poco.AirportOfArrival,
                                                                                           AirWaybillHouse = poco.AirWaybillHouse,
                                                                                           AirportOfOrigin = poco.AirportOfOrigin,
                                                                                           AirportOfDestination = poco.AirportOfDestination,
                                                                                           Pkgs = poco.Pkgs,
                                                                                           GrossWeight = poco.GrossWeight,
                                                                                           JobReference = poco.JobReference,
                                                                                           CreatedOn = poco.CreatedOn,
                                                                                           ShedCode = poco.ShedCode
                                                                                       })
                                                                                       .Cast<IAgentInventoryRecordForCtcMovementData>()
                                                                                       .ToList();

                return new UnassignedAgentInventoryRecordForNctsResultsPage
                       {
                           IsLastPage = isLastPage,
                           UnassignedAgentInventoryRecords = agentInvnetoryRecordsForCtcMovementDataList
                       };
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Exception occurred while getting available agent inventory records for CtcMovement")
                                    .Exception(ex));

                throw;
            }
        }

        /// <summary>
        /// Builds SELECT * FROM the given view and adds the WHERE only when a clause is present. It
        /// orders by CreatedOn ascending, so page boundaries follow creation time.
        /// databaseObjectToQueryFrom is written into the SQL as given, and the callers in this
        /// class pass fixed view names.
        /// </summary>
        private static global::PetaPoco.Sql BuildDynamicPaginationQuery(string sanitisedWhereClause, IEnumerable<object> sqlParameters, string databaseObjectToQueryFrom)
        {
            var sqlStatement = global::PetaPoco.Sql.Builder
                .Select("*")
                .From(databaseObjectToQueryFrom);

            if (!string.IsNullOrEmpty(sanitisedWhereClause))
            {
                // The parameters line up with @0, @1 and so on in the generator's clause, so their
                // order must be kept as produced.
                sqlStatement.Where(sanitisedWhereClause, sqlParameters.ToArray());
            }

            // PetaPoco's paging builds its row numbering on this ORDER BY; without it, which rows
            // fall on which page would not be defined.
            sqlStatement.OrderBy("CreatedOn ASC");

            return sqlStatement;
        }

        string GetSanitisedSqlWhereClause(string currentWhereClause)
        {
            if (string.IsNullOrEmpty(currentWhereClause)) return string.Empty;
            string sanitisedWhereClause = currentWhereClause;

            // check if it starts with "where"
            if (sanitisedWhereClause.StartsWith("Where", StringComparison.CurrentCultureIgnoreCase))
            {
                sanitisedWhereClause = sanitisedWhereClause.Substring("Where".Length);
                sanitisedWhereClause = sanitisedWhereClause.TrimStart();
            }
            return sanitisedWhereClause;
        }

        /// <summary>
        /// Sets AirWaybillPrefix to newAwbPrefix on every CCSUK.AgentInventory row whose
        /// ErtsInventoryID is in the given list, in one UPDATE statement.
        /// </summary>
        public void UpdatePrefixOfLegacyAgentInventoryConsignments(IList<Guid> associatedQuanebexConsigments, string newAwbPrefix)
        {
            m_Logger.Debug(x => x.Message("Updating prefix of legacy agent inventory consignments"));
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // Each Append adds its fragment as a separate clause. PetaPoco expands the
                    // list bound to IN (@0) into one parameter per element, so the ids are sent as
                    // separate parameter values.
                    var sqlStatement = global::PetaPoco.Sql.Builder
                        .Append("UPDATE CCSUK.AgentInventory")
                        .Append("SET AirWaybillPrefix = @0", newAwbPrefix)
                        .Append("WHERE ErtsInventoryID IN (@0)", associatedQuanebexConsigments);

                    // The affected-row count returned by Execute is not used; ids with no matching
                    // row are simply left out of the update without error.
                    db.Execute(sqlStatement);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred Updating prefix of legacy agent inventory consignments")
                                               .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Result item for FindAgentInventoriesNotLinkedToJob. It is filled by InjectFrom from the
        /// view row, plus two explicit assignments.
        /// </summary>
        private class AgentInventoryNotLinkedToJobData : IAgentInventoryNotLinkedToJobData
        {
            public Guid AgentInventoryId
            {
                get;
                set;
            }

            public string AirWaybillMaster
            {
                get;
                set;
            }

            public string AirWaybillHouse
            {
                get;
                set;
            }

            public string AirWaybillSplitReference
            {
                get;
                set;
            }

            public string Shed
            {
                get;
                set;
            }

            public string Origin
            {
                get;
                set;
            }

            public string Destination
            {
                get;
                set;
            }

            public string GoodsDescription
            {
                get;
                set;
            }

            public DateTime CreatedOn
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Page result for FindAgentInventoriesNotLinkedToJob. The constructor starts with an empty
        /// list, so the property is not null unless it is reassigned.
        /// </summary>
        private class FindAgentInventoriesNotLinkedToJobData : IFindAgentInventoriesNotLinkedToJobData
        {

            public FindAgentInventoriesNotLinkedToJobData()
            {
                AgentInventoriesNotLinkedToJobData = new List<IAgentInventoryNotLinkedToJobData>();
            }

            public IList<IAgentInventoryNotLinkedToJobData> AgentInventoriesNotLinkedToJobData
            {
                get;
                set;
            }

            public bool IsLastPage
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Result item for GetAvailableAgentInventoryRecordsForCtcMovement. Pkgs and GrossWeight
        /// are nullable, so a missing value in the view row stays null instead of becoming zero.
        /// </summary>
        private class AgentInventoryRecordForCtcMovement : IAgentInventoryRecordForCtcMovementData
        {
            public Guid AgentInventoryId { get; set; }
            public string ShedCode { get; set; }
            public string AirportOfArrival { get; set; }
            public string AirWaybillMaster { get; set; }
            public string AirWaybillHouse { get; set; }
            public string Split { get; set; }
            public string AirportOfOrigin { get; set; }
            public string AirportOfDestination { get; set; }
            public DateTime CreatedOn { get; set; }
            public int? Pkgs { get; set; }
            public decimal? GrossWeight { get; set; }
            public string JobReference { get; set; }
        }

        /// <summary>
        /// Page result for the NCTS view query. Like the job result, it starts with an empty list,
        /// which GetAvailableAgentInventoryRecordsForCtcMovement then replaces with the mapped
        /// page.
        /// </summary>
        private class UnassignedAgentInventoryRecordForNctsResultsPage : IUnassignedAgentInventoryRecordForNctsResultsPageData
        {
            public UnassignedAgentInventoryRecordForNctsResultsPage()
            {
                UnassignedAgentInventoryRecords = new List<IAgentInventoryRecordForCtcMovementData>();
            }

            public List<IAgentInventoryRecordForCtcMovementData> UnassignedAgentInventoryRecords { get; set; }
            public bool IsLastPage { get; set; }
        }
    }
}
