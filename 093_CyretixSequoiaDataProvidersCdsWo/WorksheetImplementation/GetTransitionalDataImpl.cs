/*
 * Loads the transitional worksheet rows for one declaration and turns each into an
 * ITransitionalRowDeclarationData. A single query joins declaration items, transitional rows,
 * worksheet rows and worksheet headers, and PetaPoco's multi-poco Fetch passes each joined row to
 * a callback that builds the result. The callback deserializes the worksheet row's JSON and maps
 * it through the injected mapper, and copies the transitional row's fields by property injection.
 * Results collect in a list the callback captures, not in Fetch's return value, and any failure is
 * logged with the declaration id and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.MapperFactory;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.Poco;
using Newtonsoft.Json;
using PetaPoco;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class GetTransitionalDataImpl
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly IMapperFactory m_MapperFactory;
        /// <summary>
        /// A single static logger for the type, shared by every instance.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public GetTransitionalDataImpl(IDatabaseProvider databaseProvider, IMapperFactory mapperFactory)
        {
            m_DatabaseProvider = databaseProvider;
            m_MapperFactory = mapperFactory;
        }

        public IList<ITransitionalRowDeclarationData> GetTransitionalDataByDeclarationId(Guid declarationId)
        {
            try
            {
                // Fetch runs its callback for every row inside this block, so the connection is
                // disposed only after the whole list has been built.
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    var transitionalRowDeclarationList = new List<ITransitionalRowDeclarationData>();
                    // Inner joins drop declaration items that lack a transitional row, worksheet
                    // row or header. The table order in the select (WTR, CWR, CDI, CWH) must match
                    // the generic type order of Fetch below, because PetaPoco splits the joined
                    // columns among the pocos in that order.
                    var sql = Sql.Builder
                                 .Select("[WTR].*, [CWR].*, [CDI].*, [CWH].*")
                                 .From("[Cds].[CdsDeclarationItem] [CDI]")
                                 .InnerJoin("[CdsWorksheet].[WorksheetTransitionalRow] [WTR] ")
                                 .On("[WTR].[CdsDeclarationItemId] = [CDI].[DeclarationItemID]")
                                 .InnerJoin("[CdsWorksheet].[CdsWorksheetRow] [CWR]")
                                 .On("[CWR].[WorksheetRowId] = [WTR].[WorksheetRowID]")
                                 .InnerJoin("[CdsWorksheet].[CdsWorksheetHeader] [CWH]")
                                 .On("[CWH].[WorksheetHeaderID] = [CWR].[WorksheetHeaderId]")
                                 .Where("[CDI].[DeclarationID] = @0", declarationId);

                    // The mapper is obtained once and reused for every row in the callback.
                    var mapper = m_MapperFactory.GetMapper();

                    // The last type argument is the callback's return type. The list Fetch returns
                    // is discarded, and the results come from transitionalRowDeclarationList
                    // instead.
                    db.Fetch<WorksheetTransitionalRowPoco, CdsWorksheetRowPoco, CdsDeclarationItemPoco, CdsWorksheetHeaderPoco, WorksheetTransitionalRowPoco>(
                        (transitionalRowPoco, worksheetRowPoco, cdsDeclarationItemPoco, worksheetHeaderPoco) =>
                        {
                            // Item number and worksheet reference are set before the null checks
                            // below, so they are set on every row.
                            ITransitionalRowDeclarationData row = new TransitionalRowDeclarationData
                                          {
                                              DeclarationItemNumber = cdsDeclarationItemPoco.ItemNumber,
                                              WorksheetReference = worksheetHeaderPoco.WorksheetReference
                                          };

                            if (worksheetRowPoco != null)
                            {
                                SerializableCdsWorksheetRowData serializableRowData = null;

                                // A null or empty RowData leaves WorksheetRow unset on the result.
                                if (!string.IsNullOrEmpty(worksheetRowPoco.RowData))
                                {
                                    serializableRowData =
                                        JsonConvert.DeserializeObject<SerializableCdsWorksheetRowData>(worksheetRowPoco.RowData);
                                }

                                if (serializableRowData != null)
                                {
                                    row.WorksheetRow = mapper.Map<WorksheetRowData>(serializableRowData);
                                    // These values are written after mapping, so the table columns
                                    // override any matching values that came from the JSON.
                                    row.WorksheetRow.WorksheetRowId = transitionalRowPoco.WorksheetRowId;
                                    row.WorksheetRow.IsUsed = worksheetRowPoco.IsUsed;
                                    row.WorksheetRow.WorksheetHeaderId = worksheetRowPoco.WorksheetHeaderId;
                                }

                            }

                            if (transitionalRowPoco != null)
                            {
                                row.TransitionalRow = new WorksheetTransitionalRowData();
                                // InjectFrom copies properties that share a name.
                                // TransitionalRowId is then set by hand because the poco's
                                // matching property has a different name.
                                row.TransitionalRow.InjectFrom(transitionalRowPoco);
                                row.TransitionalRow.WorksheetRowId = transitionalRowPoco.WorksheetRowId;
                                row.TransitionalRow.TransitionalRowId = transitionalRowPoco.WorksheetTransitionalRowId;
                            }

                            transitionalRowDeclarationList.Add(row);
                            return transitionalRowPoco;
                        }, sql);

                    return transitionalRowDeclarationList;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to retrieve transitionalRows for declaration ID: [{0}]", declarationId).Exception(ex));
                // A bare throw rethrows the exception with its original stack trace after it has
                // been logged.
                throw;
            }
        }
    }
}
