/*
 * Builds a report list for one worksheet header, pairing each worksheet row with its optional
 * transitional row and the declaration item linked to that transitional row. The header's
 * reference is read first, then one left-joined query is run. PetaPoco's multi-POCO Fetch splits
 * each result row into three POCOs and hands them to a callback. The callback fills a shared local
 * list, so Fetch's own return value is not used. The row's serialized JSON is turned into a
 * WorksheetRowData through the injected mapper, and the transitional part is copied by
 * ValueInjecter.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.MapperFactory;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.Poco;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Newtonsoft.Json;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class GetWorksheetReportTransitionalRowDeclarationDataImpl
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly IMapperFactory m_MapperFactory;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public GetWorksheetReportTransitionalRowDeclarationDataImpl(IDatabaseProvider databaseProvider, IMapperFactory mapperFactory)
        {
            m_DatabaseProvider = databaseProvider;
            m_MapperFactory = mapperFactory;
        }

        /// <summary>
        /// Returns one entry per row of the joined result. The list is empty when the header exists
        /// but has no worksheet rows.
        /// </summary>
        internal IList<IWorksheetReportTransitionalRowDeclarationData> GetWorksheetReportTransitionalRowDeclarationData(Guid worksheetHeaderId)
        {
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("Invoking database to get worksheet reference for Worksheet headerID: [{0}]", new object[] {worksheetHeaderId}));
                // First expects a matching header row, so an unknown header ID fails here before
                // the row query runs. The reference is copied onto every entry and used in the log
                // line below.
                var worksheetReference = db.First<string>("SELECT [WorksheetReference] FROM [CdsWorksheet].[CdsWorksheetHeader] WHERE [WorksheetHeaderID] = @0", worksheetHeaderId);

                // The left joins keep every worksheet row even when it has no transitional row or
                // declaration item. The select order (CWR columns, then WTR, then the two CDI
                // columns) must match the order of the POCO type arguments in Fetch, because
                // PetaPoco splits the columns into objects in that order.
                var query = Sql.Builder.Select("[CWR].*, [WTR].*, [CDI].[ItemNumber], [CDI].[DeclarationID]")
                               .From("[CdsWorksheet].[CdsWorksheetRow] [CWR]")
                               .LeftJoin("[CdsWorksheet].[WorksheetTransitionalRow] [WTR]").On("[WTR].[WorksheetRowID] = [CWR].[WorksheetRowId]")
                               .LeftJoin("[Cds].[CdsDeclarationItem] [CDI]").On("[CDI].[DeclarationItemID] = [WTR].[CdsDeclarationItemId]")
                               .Where("[CWR].[WorksheetHeaderId] = @0", worksheetHeaderId);

                var worksheetTransitionalRowDeclarationList = new List<IWorksheetReportTransitionalRowDeclarationData>();

                var mapper = m_MapperFactory.GetMapper();

                Logger.Debug(x => x.Message("Invoking database with the following query to get worksheet report transitional data for WorksheetReference: [{0}] Query: [{1}]", worksheetReference, query.SQL));

                // The callback runs once per result row and adds to the local list. The returned
                // row POCO is only what Fetch needs to build its own result, which is discarded.
                db.Fetch<CdsWorksheetRowPoco, WorksheetTransitionalRowPoco, CdsDeclarationItemTransitionalDataPoco, CdsWorksheetRowPoco>((cdsWorksheetRowPoco, worksheetTransitionalRowPoco, cdsDeclarationItemTransitionalDataPoco) =>
                {
                    IWorksheetReportTransitionalRowDeclarationData worksheetReportTransitionalRowDeclarationData = new WorksheetReportTransitionalRowDeclarationData();

                    // A transitional declaration may or may not have been created at this point as we are now leaving the option of creating
                    // the transitional part until later assuming we don't already have declaration.
                    worksheetReportTransitionalRowDeclarationData.CdsDeclarationId = cdsDeclarationItemTransitionalDataPoco == null ? null : cdsDeclarationItemTransitionalDataPoco.DeclarationId;
                    if (cdsDeclarationItemTransitionalDataPoco != null)
                    {
                        worksheetReportTransitionalRowDeclarationData.DeclarationItemNumber = cdsDeclarationItemTransitionalDataPoco.ItemNumber;
                    }
                    worksheetReportTransitionalRowDeclarationData.WorksheetReference = worksheetReference;

                    // Map worksheet row data.
                    var tempCdsWorksheetRowData = JsonConvert.DeserializeObject<SerializableCdsWorksheetRowData>(cdsWorksheetRowPoco.RowData);
                    // The mapper output is built from the row's JSON data alone, so the three
                    // values below are set afterwards from the table columns.
                    worksheetReportTransitionalRowDeclarationData.WorksheetRow = mapper.Map<WorksheetRowData>(tempCdsWorksheetRowData);
                    worksheetReportTransitionalRowDeclarationData.WorksheetRow.WorksheetRowId = cdsWorksheetRowPoco.WorksheetRowId;
                    worksheetReportTransitionalRowDeclarationData.WorksheetRow.IsUsed = cdsWorksheetRowPoco.IsUsed;
                    worksheetReportTransitionalRowDeclarationData.WorksheetRow.WorksheetHeaderId = cdsWorksheetRowPoco.WorksheetHeaderId;

                    // If we have a worksheet transitional part, map it.
                    if(worksheetTransitionalRowPoco != null)
                    {
                        worksheetReportTransitionalRowDeclarationData.TransitionalRow = new WorksheetTransitionalRowData();
                        // InjectFrom copies same-named properties. TransitionalRowId has to be set
                        // by hand because its source property is named WorksheetTransitionalRowId.
                        worksheetReportTransitionalRowDeclarationData.TransitionalRow.InjectFrom(worksheetTransitionalRowPoco);
                        worksheetReportTransitionalRowDeclarationData.TransitionalRow.WorksheetRowId = worksheetTransitionalRowPoco.WorksheetRowId;
                        worksheetReportTransitionalRowDeclarationData.TransitionalRow.TransitionalRowId = worksheetTransitionalRowPoco.WorksheetTransitionalRowId;
                    }
                    worksheetTransitionalRowDeclarationList.Add(worksheetReportTransitionalRowDeclarationData);
                    return cdsWorksheetRowPoco;
                }, query);

                return worksheetTransitionalRowDeclarationList;
            }
        }
    }
}
