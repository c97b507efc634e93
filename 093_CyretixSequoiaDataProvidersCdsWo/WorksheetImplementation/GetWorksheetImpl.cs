/*
 * Reads CDS worksheet data with PetaPoco: it looks up a header ID by reference, loads a header
 * together with its rows, and finds the header IDs linked to transitional rows. Each public method
 * gets its own database from the provider and enlists it before querying. DoGetWorksheet and
 * GetWorksheetRows are handed that open database, so a header and its rows are read through the
 * same object. Header columns are copied onto CdsWorksheetHeaderData with ValueInjecter. Each
 * row's JSON RowData is deserialized and passed through the factory's mapper, then the row's key
 * columns are set from the table record. Failures while loading a header or doing the transitional
 * lookup are logged and then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.Poco;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.MapperFactory;
using PetaPoco;
using CYRETIX.Common.DataAccess.PetaPoco;
using Omu.ValueInjecter;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class GetWorksheetImpl
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly IMapperFactory m_MapperFactory;
        /// <summary>
        /// The logger is static and tied to the declaring class, so every instance shares it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public GetWorksheetImpl(IDatabaseProvider databaseProvider, IMapperFactory mapperFactory)
        {
            m_DatabaseProvider = databaseProvider;
            m_MapperFactory = mapperFactory;
        }

        public Guid? GetWorksheetHeaderIdByReference(string worksheetReference)
        {
            Logger.Debug(x => x.Message("Querying [CdsWorksheet].[CdsWorksheetHeader] and[Worksheet].[WorksheetHeader]  for WorksheetReference: [{0}]", worksheetReference));

            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                // The UNION ALL searches both header tables. PetaPoco's SingleOrDefault returns
                // null when no row matches and throws when more than one row comes back, for
                // example when a reference exists in both tables.
                const string sql = @"SELECT WorksheetHeaderID  FROM [Worksheet].[WorksheetHeader] WHERE WorksheetReference = @0
                               UNION ALL
                               SELECT WorksheetHeaderID  FROM [CdsWorksheet].[CdsWorksheetHeader] where WorksheetReference = @0";
                return
                    database.SingleOrDefault<Guid?>(sql, worksheetReference);
            }
        }

        public ICdsWorksheetHeaderData GetWorksheetHeader(Guid worksheetHeaderId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    return DoGetWorksheet(worksheetHeaderId, database);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(String.Format("Unexpected error occurred in GetWorksheet with worksheet headerID: [{0}", worksheetHeaderId)).Exception(ex));
                // A bare throw rethrows after logging and keeps the original stack trace.
                throw;
            }
        }

        private ICdsWorksheetHeaderData DoGetWorksheet(Guid worksheetHeaderIdToFetch, IDatabase database)
        {
            Logger.Debug(x => x.Message(String.Format("About to get worksheet header for workeheet header ID: [{0}]", worksheetHeaderIdToFetch)));

            var query = Sql.Builder.Select("*")
                .From("[CdsWorksheet].[CdsWorksheetHeader]")
                .Where("[WorksheetHeaderID] = @0", worksheetHeaderIdToFetch);

            // FirstOrDefault gives null when no header row matches. The null is passed back to the
            // caller instead of being raised as an error.
            var worksheetHeader = database.FirstOrDefault<CdsWorksheetHeaderPoco>(query);
            if (worksheetHeader == null)
            {
                Logger.Debug(x => x.Message(String.Format("No worksheet found matcing ID: [{0}]. Unable to fetch worksheet", worksheetHeaderIdToFetch)));
                return null;
            }

            ICdsWorksheetHeaderData worksheetHeaderData = new CdsWorksheetHeaderData();
            // InjectFrom copies the POCO properties whose names and types match onto the data
            // object.
            worksheetHeaderData.InjectFrom(worksheetHeader);
            worksheetHeaderData.CreatedOn = worksheetHeaderData.CreatedOn;
            worksheetHeaderData.ModifiedOn = worksheetHeaderData.ModifiedOn;

            if (worksheetHeaderData.Finalised.HasValue)
            {
                worksheetHeaderData.Finalised = worksheetHeaderData.Finalised.Value;
            }

            // The rows are read with the header's stored ID, through the same database object the
            // header came from.
            worksheetHeaderData.WorksheetRows = GetWorksheetRows(worksheetHeader.WorksheetHeaderId, database);

            return worksheetHeaderData;
        }

        private IList<ICdsWorksheetRowData> GetWorksheetRows(Guid workSheetHeaderId, IDatabase database)
        {
            Logger.Debug(x => x.Message(String.Format("Querying [CdsWorksheet].[CdsWorksheetRow] for WorksheetHeaderID: [{0}]", workSheetHeaderId)));

            var query = Sql.Builder.Select("*").From("[CdsWorksheet].[CdsWorksheetRow]").Where("[WorksheetHeaderID] = @0",workSheetHeaderId);
            var worksheetRowResults = database.Fetch<CdsWorksheetRowPoco>(query);

            var worksheetRows = new List<ICdsWorksheetRowData>();

            // This branch returns an empty list instead of null, so callers always receive a
            // collection.
            if (worksheetRowResults == null)
            {
                Logger.Debug(x => x.Message(String.Format("No worksheet row items found matching worksheet header ID: [{0}]", workSheetHeaderId)));
                return worksheetRows;
            }

            Logger.Debug(String.Format("Mapping {0} worksheet row items to ICdsWorksheetRowData objects to return", worksheetRowResults.Count));

            var mapper = m_MapperFactory.GetMapper();

            foreach (var worksheetRowResult in worksheetRowResults)
            {
                ICdsWorksheetRowData worksheetRowData = new CdsWorksheetRowData();
                SerializableCdsWorksheetRowData serializableCdsWorksheetRowData = null;
                // When RowData is null or empty, nothing is deserialized. JSON that deserializes
                // to null is treated the same way. In both cases the row stays a bare
                // CdsWorksheetRowData, and only the fields below are set.
                if (!String.IsNullOrEmpty(worksheetRowResult.RowData))
                    serializableCdsWorksheetRowData =
                        JsonConvert.DeserializeObject<SerializableCdsWorksheetRowData>(worksheetRowResult.RowData);
                if (serializableCdsWorksheetRowData != null)
                {
                    // The mapped WorksheetRowData replaces the default instance, and the mapping
                    // starts from the deserialized JSON.
                    worksheetRowData = mapper.Map<WorksheetRowData>(serializableCdsWorksheetRowData);
                }
                // These are set after mapping, so the table columns override any ID or IsUsed
                // value carried inside the JSON.
                worksheetRowData.WorksheetHeaderId = worksheetRowResult.WorksheetHeaderId;
                worksheetRowData.WorksheetRowId = worksheetRowResult.WorksheetRowId;
                worksheetRowData.IsUsed = worksheetRowResult.IsUsed;

                worksheetRows.Add(worksheetRowData);
            }

            return worksheetRows;
        }

        public IList<Guid> GetWorksheetHeaderIdsRelatedToTransitionalRows(IList<Guid> transitionalRowIds)
        {
            Logger.Debug(x => x.Message("Querying [CdsWorksheet].[CdsWorksheetRow] and [CdsWorksheet].[WorksheetTransitionalRow]  for WorksheetHeaderIds: "));

            // The IDs are split into groups and each group runs as its own query. PetaPoco expands
            // the list in IN (@0) into one SQL parameter per ID, so the group size limits how many
            // parameters each statement carries.
            var groupedTransitionalIds = GroupIdsIntoChunks.GroupIdsIntoChunksOf2000(transitionalRowIds.ToList<Guid>());

            List<Guid> worksheetHeaderIdList = new List<Guid>();

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    foreach (var groupedIds in groupedTransitionalIds)
                    {
                        Sql sql = Sql.Builder.Select("distinct [WorksheetHeaderId]")
                                .From("[CdsWorksheet].[CdsWorksheetRow] [CWR]")
                                .InnerJoin("[CdsWorksheet].[WorksheetTransitionalRow] [WTR]")
                                .On("WTR.WorksheetRowID = CWR.WorksheetRowId")
                                .Where("wtr.WorksheetTransitionalRowID IN (@0)", groupedIds);
                        // DISTINCT removes duplicates only within one group's query. A header
                        // linked to transitional rows in several groups is appended once per
                        // group, so the returned list can contain repeats.
                        var worksheetResult = database.Fetch<Guid>(sql);
                        worksheetHeaderIdList.AddRange(worksheetResult);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error fetching Worksheet HeaderIds Related To TransitionalRows").Exception(ex));
                throw;
            }

            return worksheetHeaderIdList;
        }
    }
}
