/*
 * Reads and writes the scheduled-report tables through PetaPoco: saved search criteria, the column
 * catalogue per report type, scheduled reports with their selected columns, and the report run
 * history. Each public method opens its own database from the injected provider inside a using
 * block, so no connection or state is shared between calls apart from the logger, provider and
 * serializer fields. Reads map table rows (pocos) into contract data objects and return an empty
 * list rather than null when nothing matches. Saving and deleting run inside the scope returned by
 * Enlist. Deleting removes column selections before the reports that own them, and saving inserts
 * each report before its column selections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Reporting.ScheduledReportService.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.PetaPoco
{
    /// <summary>
    /// Implementation of the sequoia reporting data provider.
    /// </summary>
    public class DataProvider : IScheduledReportDataProvider
    {
        /// <summary>
        /// One logger for the whole class, named after the declaring type found by reflection.
        /// Messages are passed as lambdas, so the text is only built when the logger invokes them.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Source of database instances. Every method gets a fresh one and disposes it on exit.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// Turns the SearchCriteria text stored in the view into query objects for
        /// GetAllSavedSearchCriteria and GetSequoiaQuery.
        /// </summary>
        private readonly ISequoiaQueryCustomSerializer m_CustomSerializer;

        ///<summary>
        /// Default Constructor for the SequoiaReportingDataProvider
        ///</summary>
        public DataProvider(IDatabaseProvider databaseProvider, ISequoiaQueryCustomSerializer customSerializer)
        {
            m_DatabaseProvider = databaseProvider;
            m_CustomSerializer = customSerializer;
        }

        /// <summary>
        /// Gets all saved search criteria for a given user.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <returns>The saved search criteria the user has saved within the system.</returns>
        public IList<ISavedSearchCriteriaData> GetAllSavedSearchCriteria(Guid userId)
        {
            m_Logger.Debug(x => x.Message("Request received to fetch all saved search criteria"));
            var searchCriteria = new List<ISavedSearchCriteriaData>();

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    const string sql = @"SELECT * FROM [Query].[SearchCriteriaView] WHERE [UserID] = @0";
                    // The single positional parameter @0 is bound to userId, so only that user's
                    // rows come back.
                    var pocos = database.Fetch<SearchCriteriaViewPoco>(sql, userId);
                    // An empty result returns a new list at once, so callers always get a non-null
                    // list and never a null one.
                    if (pocos == null || pocos.Count == 0)
                    {
                        return new List<ISavedSearchCriteriaData>();
                    }

                    // Every row is deserialized as it is projected. If any row's SearchCriteria
                    // fails to deserialize, the whole call fails through the catch below, and no
                    // partial list is returned.
                    searchCriteria.AddRange(pocos.Select(result =>
                        new DataImplementations
                        {
                            SearchCriteriaQuery = m_CustomSerializer.Deserialize(result.SearchCriteria),
                            Name = result.Name,
                            QueryDefinitionKey = result.QueryDefinitionKey,
                            UserId = result.UserId,
                            SearchCriteriaId = result.SearchCriteriaId
                        }));
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Exception occurred while fetching Search Criteria List").Exception(ex));
                // Bare throw rethrows after logging and keeps the original stack trace, so callers
                // still see the failure.
                throw;
            }

            return searchCriteria;
        }

        /// <summary>
        /// Gets the scheduled report columns for a given report type.
        /// </summary>
        /// <param name="scheduledReportType">Type of the scheduled report.</param>
        /// <returns>The columns available to the report type.</returns>
        public IList<IScheduledReportColumnData> GetScheduledReportColumns(string scheduledReportType)
        {
            m_Logger.Debug(x => x.Message("Request received to fetch scheduled report columns"));
            var columns = new List<IScheduledReportColumnData>();

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // The join keeps only columns whose report type has a ReportTypeDefinition
                    // equal to the given text. No ORDER BY is issued, so row order is whatever the
                    // server returns, and callers must sort by the copied Order value themselves.
                    var sql = Sql.Builder
                        .Select("[ScheduledReportColumn].*")
                        .From("[System].[ScheduledReportColumn]")
                        .InnerJoin("[System].[ScheduledReportType]")
                        .On("[ScheduledReportType].[ScheduledReportTypeID] = [ScheduledReportColumn].[ScheduledReportTypeID]")
                        .Where("[ScheduledReportType].[ReportTypeDefinition] = @0", scheduledReportType);

                    var foundColumns = database.Fetch<ScheduledReportColumnPoco>(sql);
                    if (foundColumns == null || !foundColumns.Any())
                    {
                        return new List<IScheduledReportColumnData>();
                    }

                    columns.AddRange(foundColumns.Select(result =>
                        new ScheduledReportColumnData
                        {
                            ScheduledReportColumnId = result.ScheduledReportColumnId,
                            Name = result.Name,
                            Order = result.Order
                        }));
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Exception occurred while fetching Report Column Data").Exception(ex));
                throw;
            }

            return columns;
        }

        
        /// <summary>
        /// Gets the scheduled reports for a given scheduled report type.
        /// </summary>
        /// <param name="scheduledReportType">Type of the scheduled report.</param>
        /// <param name="associatedUserId">The associated user id.</param>
        /// <returns>The scheduled reports attached to the report type.</returns>
        public IList<IScheduledReportData> GetScheduledReports(string scheduledReportType, Guid? associatedUserId)
        {
            m_Logger.Debug(x => x.Message("Request received to fetch scheduled reports"));
            IList<IScheduledReportData> scheduledReports = new List<IScheduledReportData>();

            IList<object> sqlParams = new List<object>();
            // The clause always filters on report type as @0. The user filter is appended as @1
            // only when needed, so placeholder numbers stay in step with sqlParams.
            StringBuilder whereClause = new StringBuilder("[RT].[ReportTypeDefinition] = @0");

            sqlParams.Add(scheduledReportType);
            // A null or empty Guid means no user filter, so every report of the type is returned.
            // For example, ("X", null) yields one parameter, and ("X", someUser) yields "... = @0
            // AND [UserID] = @1" with two parameters.
            if (associatedUserId != null && associatedUserId != Guid.Empty)
            {
                whereClause.Append(" AND [UserID] = @1");
                sqlParams.Add(associatedUserId.Value);
            }           

            try
            {
                //Get all of the scheduled reports matching the criteria. (I.e. if none found in is not set we want all)
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // The [SR] and [RT] aliases match the text in whereClause. Renaming either
                    // here requires the same change there.
                    var sql = Sql.Builder
                        .Select("[SR].*")
                        .From("[System].[ScheduledReport] [SR]")
                        .InnerJoin("[System].[ScheduledReportType] [RT]")
                        .On("[SR].[ScheduledReportTypeID] = [RT].[ScheduledReportTypeID]")
                        .Where(whereClause.ToString(), sqlParams.ToArray());

                    // The Select projection below is lazy and calls GetRelatedSelectedColumns with
                    // this open database for each report. The enumeration must therefore stay
                    // inside the using block, and the method makes one extra query per report
                    // found.
                    var foundReports = database.Fetch<ScheduledReportPoco>(sql);
                    if (foundReports == null || !foundReports.Any())
                    {
                        return new List<IScheduledReportData>();
                    }

                    //Create a scheduled report data objects for each one
                    foreach (var scheduledReport in foundReports.Select(poco => new ScheduledReportData
                    {
                        Filename = poco.EmailAttachmentName,
                        EmailBody = poco.EmailBody,
                        DayOfMonth = poco.EmailDayOfMonth,
                        ExpiryDate = poco.EmailExpiryDate,
                        Frequency = poco.EmailFrequency,
                        EmailRecipients = poco.EmailRecipients,
                        StartDate = poco.EmailStartDate,
                        EmailSubject = poco.EmailSubject,
                        ScheduledReportId = poco.ScheduledReportId,
                        SearchCriteriaUserId = poco.SearchCriteriaUserId,
                        ScheduledReportType = scheduledReportType,
                        CompressFile = poco.CompressFile,
                        SendAsEmail = poco.SendAsEmail,
                        OutputToFileSystem = poco.OutputToFileSystem,
                        UserId = poco.UserId,
                        SelectedColumns = GetRelatedSelectedColumns(poco.ScheduledReportId, database)
                    }))
                    {
                        // ScheduledReportType is filled from the argument rather than the row,
                        // because only [SR] columns are selected.
                        scheduledReports.Add(scheduledReport);
                    }
                }

                // Returned from inside the try, so the catch logs and rethrows any failure from
                // the main query or the per-report column queries.
                return scheduledReports;
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Exception occurred while fetching Report Column Data").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Saves the scheduled reports.
        /// </summary>
        /// <param name="scheduledReports">The scheduled reports.</param>
        public void SaveScheduledReports(IList<IScheduledReportData> scheduledReports)
        {
            m_Logger.Debug(x => x.Message("Received request to save scheduled reports"));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // All inserts for the whole list run inside the scope from Enlist, which is
                    // disposed when this block exits, before the success message is logged.
                    using (database.Enlist())
                    {
                        // If any report in the list fails, for example through an unknown report
                        // type, the exception reaches the catch below and is rethrown.
                        InsertScheduledReportsAndColumnSelectionData(scheduledReports, database);
                    }
                }
            }
            catch (Exception e)
            {
                m_Logger.Error(x => x.Message("An unexpected error occurred saving scheduled report data").Exception(e));
                throw;
            }

            m_Logger.Debug(x => x.Message("All scheduled reports and related selected columns successfully saved"));
        }

        /// <summary>
        /// Deletes the scheduled reports belonging to a specific user.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        public void DeleteScheduledReports(Guid userId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // Removes every scheduled report owned by userId, together with its column
                        // selections, inside the Enlist scope.
                        DeleteExistingScheduledReportsForSpecificUser(database, userId);
                    }
                }
            }
            catch (Exception e)
            {
                m_Logger.Error(x => x.Message("An unexpected error occurred deleting scheduled report data").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Gets the sequoia query.
        /// </summary>
        /// <param name="searchCriteriaUserId">The search criteria user id, this identifies the search criteria.</param>
        public IUserSearchCriteriaData GetSequoiaQuery(Guid searchCriteriaUserId)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                m_Logger.Debug(x => x.Message("Invoking database to get the search criteria associated with searchCriteriaUserId ID: [{0}]", searchCriteriaUserId));
                // The argument is compared with the view's [SearchCriteriaID] column, not with
                // [UserID].
                var scriptBuilder =
                    Sql.Builder.Select("*")
                        .From("[Query].[SearchCriteriaView]")
                        .Where("[SearchCriteriaID] = @0", searchCriteriaUserId);

                // FirstOrDefault yields null when no row matches, and the method then returns null
                // instead of throwing. Unlike most readers here, there is no try/catch, so
                // database or deserialization errors propagate without being logged by this class.
                var savedSearchCriteria = database.FirstOrDefault<SearchCriteriaViewPoco>(scriptBuilder);
                if (savedSearchCriteria == null)
                {
                    m_Logger.Debug(y => y.Message("No saved search criteria was found with ID: [{0}]", searchCriteriaUserId));
                    return null;
                }

                m_Logger.Debug(x => x.Message("Invoking custom serialiser to deserialise Sequoia Query"));
                // Only Name and the deserialized criteria are carried over. The other view columns
                // are not exposed.
                return new UserSearchCriteriaData
                {
                    Name = savedSearchCriteria.Name,
                    SearchCriteria = m_CustomSerializer.Deserialize(savedSearchCriteria.SearchCriteria)
                };
            }
        }

        /// <summary>
        /// Gets the last60 days scheduled report history.
        /// </summary>
        /// <param name="userId">The user id that you wish to retrieve records for.</param>
        /// <returns> Get Last 60 Days Scheduled Report History</returns>
        public IList<IScheduledReportHistoryData> GetLast60DaysScheduledReportHistory(Guid userId)
        {
            try
            {  
                m_Logger.Debug(x => x.Message("Request received to fetch scheduled report history for UserId: [{0}]", userId));
                IList<IScheduledReportHistoryData> reportHistory = new List<IScheduledReportHistoryData>();

                // Create a database instance and invoke the query.
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // The cutoff is computed by the database server clock. GETDATE includes the
                    // time of day, so the window is exactly 60 days back from the moment the query
                    // runs, not from midnight.
                    const string whereClause = @"[StartDateTime] >= DATEADD(DD,-60,GETDATE()) AND [UserID] = @0";
                    // Results are ordered newest first by StartDateTime.
                    var sql = Sql.Builder
                        .Select("[ScheduledReportHistory].*")
                        .From("[System].[ScheduledReportHistory]")
                        .Where(whereClause, userId) 
                        .OrderBy("[StartDateTime] DESC");

                    var foundReports = database.Fetch<ScheduledReportHistoryPoco>(sql);
                    if (foundReports == null || !foundReports.Any())
                    {
                        return new List<IScheduledReportHistoryData>();
                    }

                    // This projection does not set ScheduledReportHistoryId, whereas
                    // GetScheduledReportHistoryByState does.
                    foreach (var history in foundReports.Select(poco => new ScheduledReportHistoryData
                    {
                        SearchCriteriaName = poco.SearchCriteriaName,
                        ReportType = poco.ReportType,
                        ReportStatus = poco.ReportStatus,
                        StartDateTime = poco.StartDateTime,
                        EndDateTime = poco.EndDateTime,
                        UserId = poco.UserId
                    }))
                    {
                        reportHistory.Add(history);
                    }

                    return reportHistory;
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Exception occurred while fetching Scheduled Report History Data").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Saves the scheduled report history.
        /// </summary>
        /// <param name="data">The scheduled report history data.</param>
        /// <returns>The scheduled report history id</returns>
        public Guid UpsertScheduledReportHistory(IScheduledReportHistoryData data)
        {
            // Update-or-insert keyed on data.ScheduledReportHistoryId. There is no try/catch, so
            // failures propagate without being logged here.
            m_Logger.Debug(x => x.Message("Invoking database to UpsertScheduledReportHistory for ScheduledReportHistoryId [{0}]", data.ScheduledReportHistoryId));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                // A query that starts with WHERE lets PetaPoco generate the SELECT from the poco's
                // table mapping.
                var history = database.FirstOrDefault<ScheduledReportHistoryPoco>("WHERE [ScheduledReportHistoryId] = @0", data.ScheduledReportHistoryId);

                if (history != null)
                {
                    history.SearchCriteriaName = data.SearchCriteriaName;
                    history.UserId = data.UserId;
                    history.ReportStatus = data.ReportStatus;
                    history.ReportType = data.ReportType;
                    history.StartDateTime = data.StartDateTime;
                    // A null EndDateTime leaves any end time already stored untouched. A run can
                    // therefore be updated, for example with a status change, without clearing a
                    // previously recorded end.
                    if(data.EndDateTime != null)
                    {
                        history.EndDateTime = data.EndDateTime;
                    }

                    m_Logger.Debug(x => x.Message("Invoking database to update ScheduledReportHistory for ScheduledReportHistoryId [{0}]", data.ScheduledReportHistoryId));

                    database.Update(history);
                    // On update, the existing row's id is returned unchanged.
                    return history.ScheduledReportHistoryId;                     
                }

                // On insert, a new id from GuidComb.NewComb is used, and the caller's
                // ScheduledReportHistoryId is ignored. Callers must use the returned Guid to
                // update this row later.
                var poco = new ScheduledReportHistoryPoco
                {
                    ScheduledReportHistoryId = GuidComb.NewComb(),
                    SearchCriteriaName = data.SearchCriteriaName,
                    UserId = data.UserId,
                    ReportStatus = data.ReportStatus,
                    ReportType = data.ReportType,
                    StartDateTime = data.StartDateTime,
                    EndDateTime = data.EndDateTime
                };

                m_Logger.Debug(x => x.Message("Invoking database to insert ScheduledReportHistory for ScheduledReportHistoryId [{0}]", data.ScheduledReportHistoryId));
                database.Insert(poco);
                return poco.ScheduledReportHistoryId;
            }
        }

        /// <summary>
        /// Gets the scheduled report history by state.
        /// </summary>
        /// <param name="statusCode">The statusCode.</param>
        /// <returns>The scheduled report history.</returns>
        public IList<IScheduledReportHistoryData> GetScheduledReportHistoryByState(int statusCode)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Request received to fetch scheduled report history for UserId: [{0}]", statusCode));
                IList<IScheduledReportHistoryData> reportHistory = new List<IScheduledReportHistoryData>();

                // Create a database instance and invoke the query.
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // Matches rows whose ReportStatus equals statusCode exactly. No ordering is
                    // applied.
                    const string whereClause = @"[ReportStatus] = @0";
                    var sql = Sql.Builder
                        .Select("[ScheduledReportHistory].*")
                        .From("[System].[ScheduledReportHistory]")
                        .Where(whereClause, statusCode);

                    var foundReports = database.Fetch<ScheduledReportHistoryPoco>(sql);
                    if (foundReports == null || !foundReports.Any())
                    {
                        return new List<IScheduledReportHistoryData>();
                    }

                    // This projection copies the history id, so these items can identify rows for
                    // a later UpsertScheduledReportHistory call.
                    foreach (var history in foundReports.Select(poco => new ScheduledReportHistoryData
                    {
                        ScheduledReportHistoryId = poco.ScheduledReportHistoryId,
                        SearchCriteriaName = poco.SearchCriteriaName,
                        ReportType = poco.ReportType,
                        ReportStatus = poco.ReportStatus,
                        StartDateTime = poco.StartDateTime,
                        EndDateTime = poco.EndDateTime,
                        UserId = poco.UserId
                    }))
                    {
                        reportHistory.Add(history);
                    }

                    return reportHistory;
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Exception occurred while fetching Scheduled Report History Data").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Report types are loaded once per save and matched in memory for every report, rather
        /// than queried per report.
        /// </summary>
        private void InsertScheduledReportsAndColumnSelectionData(IList<IScheduledReportData> scheduledReports, IDatabase database)
        {
            m_Logger.Debug(x => x.Message("About to insert scheduled reports"));

            var availableReportTypes = GetAllReportTypes(database);

            foreach (var data in scheduledReports)
            {
                // Each report is inserted as a new row with a new id, even if the incoming data
                // describes an existing report. Replacing a user's reports therefore relies on
                // DeleteScheduledReports being called separately.
                var poco = new ScheduledReportPoco
                {
                    EmailAttachmentName = data.Filename,
                    EmailBody = data.EmailBody,
                    EmailDayOfMonth = data.DayOfMonth,
                    EmailExpiryDate = data.ExpiryDate,
                    EmailFrequency = data.Frequency,
                    EmailRecipients = data.EmailRecipients,
                    EmailStartDate = data.StartDate,
                    EmailSubject = data.EmailSubject,
                    SearchCriteriaUserId = data.SearchCriteriaUserId,
                    CompressFile = data.CompressFile,
                    OutputToFileSystem = data.OutputToFileSystem,
                    SendAsEmail = data.SendAsEmail,
                    ScheduledReportId = GuidComb.NewComb(),
                    UserId = data.UserId
                };

                m_Logger.Debug(x => x.Message("Setting ScheduledReportTypeId from ReportTypeDefinition matching [{0}]", data.ScheduledReportType));
                // First throws InvalidOperationException when no report type has a matching
                // ReportTypeDefinition. That aborts the remaining inserts and surfaces through
                // SaveScheduledReports' catch.
                poco.ScheduledReportTypeId = availableReportTypes.First(availableReportType => availableReportType.ReportTypeDefinition == data.ScheduledReportType).ScheduledReportTypeId;

                // The report row is inserted before its column selections, because those rows
                // carry this report's ScheduledReportId.
                database.Insert(poco);

                InsertReportColumnSelectionData(database, data, poco);
            }
        }

        /// <summary>
        /// Writes one selection row per selected column, linking the column id to the just-inserted
        /// report and giving the row its own new id. A null SelectedColumns makes Select throw.
        /// </summary>
        private static void InsertReportColumnSelectionData(IDatabase database, IScheduledReportData data, ScheduledReportPoco poco)
        {
            foreach (var columnSelection in data.SelectedColumns.Select(selectedColumn => new ScheduledReportColumnSelectionPoco
            {
                ScheduledReportColumnId = selectedColumn.ScheduledReportColumnId,
                ScheduledReportId = poco.ScheduledReportId,
                ScheduledReportColumnSelectionId = GuidComb.NewComb()
            }))
            {
                database.Insert(columnSelection);
            }
        }

        /// <summary>
        /// Gets all report types.
        /// </summary>
        /// <returns>All of the report types within the system.</returns>
        public IList<string> GetAllReportTypes()
        {
            m_Logger.Debug(x => x.Message("Processing request to get all report types"));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                // The ?. yields null instead of a list only if the private query returns null.
                // Otherwise it is the list of ReportTypeDefinition strings, in query order.
                return GetAllReportTypes(database)?.Select(x => x.ReportTypeDefinition).ToList();
            }
        }

        /// <summary>
        /// Shared by the public overload and the save path. The caller supplies the open database,
        /// so no separate connection is opened here.
        /// </summary>
        private static IList<ScheduledReportTypePoco> GetAllReportTypes(IDatabase database)
        {
            var sql = Sql.Builder
                .Select("*")
                .From("[System].[ScheduledReportType]");

            return database.Fetch<ScheduledReportTypePoco>(sql);
        }

        private void DeleteExistingScheduledReportsForSpecificUser(IDatabase database, Guid userId)
        {
            //Find ids to delete.
            var sql = Sql.Builder
                .Select("[ScheduledReportID]")
                .From("[System].[ScheduledReport]")
                .Where("[UserID] = @0", userId);

            // Selecting a single column lets PetaPoco map each row straight to a Guid.
            var scheduleReportIdsToDelete = database.Fetch<Guid>(sql);
            // With no reports for the user, both DELETE statements are skipped entirely.
            if(!scheduleReportIdsToDelete.Any())
            {
                m_Logger.Debug(x => x.Message("No scheduled reports found to delete for UserID {0}", userId));
                return;
            }     

            //Delete related column selections or will be unable to delete scheduled reports
            DeleteRelatedSelectedColumns(database, scheduleReportIdsToDelete);

            //Delete scheduled reports
            DeleteScheduledReports(database, scheduleReportIdsToDelete);
        }

        private void DeleteScheduledReports(IDatabase database, IList<Guid> scheduledReportIdsToDelete)
        {
            m_Logger.Debug(x=>x.Message("Deleting all exiting scheduled reports"));

            // PetaPoco expands a list argument bound to @0 into one parameter per element. Two ids
            // become "in (@0,@1)".
            var sql = Sql.Builder
                .Append("DELETE")
                .From("[System].[ScheduledReport]")
                .Where("[ScheduledReportID] in (@0)", scheduledReportIdsToDelete);

            database.Execute(sql);
        }

        /// <summary>
        /// Uses the same id list as DeleteScheduledReports and must run first, while the parent
        /// rows still exist.
        /// </summary>
        private void DeleteRelatedSelectedColumns(IDatabase database, IList<Guid> scheduledReportIdsToDelete)
        {
            m_Logger.Debug(x=>x.Message("Deleting all existing selected scheduled report columns"));

            var sql = Sql.Builder
                .Append("Delete")
                .From("[System].[ScheduledReportColumnSelection]")
                .Where("[ScheduledReportID] in (@0)", scheduledReportIdsToDelete);

            database.Execute(sql);
        }

        /// <summary>
        /// Called once per report while GetScheduledReports enumerates its results. Column rows
        /// come back through the join on selection rows, unordered.
        /// </summary>
        private IList<IScheduledReportColumnData> GetRelatedSelectedColumns(Guid scheduledReportId, IDatabase database)
        {
            var sql = Sql.Builder
                    .Select("[SRC].*")
                    .From("[System].[ScheduledReportColumnSelection] [SRCS]")
                    .InnerJoin("[System].[ScheduledReportColumn] [SRC]")
                    .On("[SRC].[ScheduledReportColumnID] = [SRCS].[ScheduledReportColumnID]")
                    .Where("[SRCS].[ScheduledReportID] = @0", scheduledReportId);

            var foundColumns = database.Fetch<ScheduledReportColumnPoco>(sql);
            if (foundColumns == null || !foundColumns.Any())
            {
                return new List<IScheduledReportColumnData>();
            }

            // The projection yields the concrete type, so Cast converts it to the interface for
            // the returned IList.
            return foundColumns.Select(poco =>
                    new ScheduledReportColumnData {
                        Name = poco.Name,
                        Order = poco.Order,
                        ScheduledReportColumnId = poco.ScheduledReportColumnId
                    }
                ).Cast<IScheduledReportColumnData>().ToList();
        }
    }
}
