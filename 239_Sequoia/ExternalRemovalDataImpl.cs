/*
 * Stores and reads customs-warehouse external removal records, each a header with child rows,
 * through PetaPoco, converting between the contract data interfaces and table pocos with
 * ValueInjecter. Each method opens its own database from the injected provider, and the create and
 * single-record update paths also run inside a db.Enlist() scope. Header and row IDs are generated
 * here as comb GUIDs. InjectFrom copies properties whose names match, so pairs with different
 * names (SiteId and WarehouseSiteId, and the header and row IDs) are copied by hand after each
 * injection. Bulk reads and state updates split ID lists into chunks of 2000 before building IN
 * clauses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
    internal class ExternalRemovalDataImpl
    {
        /// <summary>
        /// One shared logger per class, keyed to the declaring type found through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDatabaseProvider m_DatabaseProvider;

        public ExternalRemovalDataImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Builds every poco before opening the database, inserts the header and then its rows, and
        /// re-reads the header. The returned rows come from the in-memory pocos and are not
        /// re-read.
        /// </summary>
        internal IExternalRemovalHeaderData CreateExternalRemovalRecord(IExternalRemovalHeaderData externalRemovalHeaderData)
        {
            Logger.Debug(x => x.Message("request received to CreateExternalRemovalData. Mapping Header and Roiw Data objects to Pocos"));
            
            var headerPoco = new ExternalRemovalDataHeaderPoco();
            headerPoco.InjectFrom(externalRemovalHeaderData);
            // The contract's SiteId has no same-named poco property, so it is copied by hand.
            headerPoco.WarehouseSiteId = externalRemovalHeaderData.SiteId;

            // The ID is generated here, before any insert, so the row pocos can carry it as their
            // parent reference.
            var externalRemovalHeaderId = GuidComb.NewComb();
            headerPoco.ExternalRemovalDataHeaderId = externalRemovalHeaderId;
            var rowPocos = new List<ExternalRemovalDataRowPoco>();
            
            // A null ExternalRemovalRows throws NullReferenceException here, before the database
            // is touched.
            foreach (var externalRemovalRows in externalRemovalHeaderData.ExternalRemovalRows)
            {
                var externalRemovalRowPoco = new ExternalRemovalDataRowPoco();
                externalRemovalRowPoco.InjectFrom(externalRemovalRows);
                externalRemovalRowPoco.ExternalRemovalDataHeaderId = headerPoco.ExternalRemovalDataHeaderId;
                // Each row gets a fresh comb GUID, replacing whatever InjectFrom may have copied.
                externalRemovalRowPoco.ExternalRemovalDataRowId = GuidComb.NewComb();
                rowPocos.Add(externalRemovalRowPoco);
            }

            using (var db = m_DatabaseProvider.GetDatabase())
            using (db.Enlist())
            {
                Logger.Debug(x => x.Message("About to insert header with PrimaryKey: [{0}]", externalRemovalHeaderId));
                // The header is written first because every row already carries its ID.
                db.Insert(headerPoco);

                Logger.Debug(x => x.Message("About to insert external removal rows"));
                foreach (var row in rowPocos)
                {
                    Logger.Debug(x => x.Message("About to insert row with PrimaryKey: [{0}]", row.ExternalRemovalDataRowId));
                    db.Insert(row);
                }

                // Re-reading makes the result reflect the stored header, including any column
                // values the database filled in. First throws if no record matches.
                headerPoco = db.First<ExternalRemovalDataHeaderPoco>("Where ExternalRemovalDataHeaderID = @0", externalRemovalHeaderId);
            }
            
            Logger.Debug(x => x.Message("Mapping inserted pocos back to data object to return"));
            var result = new ExternalRemovalHeaderData();
            result.InjectFrom(headerPoco);
            result.ExternalRemovalHeaderId = headerPoco.ExternalRemovalDataHeaderId;
            result.SiteId = headerPoco.WarehouseSiteId;
            result.ExternalRemovalRows = new List<IExternalRemovalRowData>();
            // Rows are mapped from the pocos built above, with the IDs assigned in this method.
            foreach (var rowPoco in rowPocos)
            {
                result.ExternalRemovalRows.Add(MapRowPocoToRowData(rowPoco));
            }

            return result;
        }

        /// <summary>
        /// Returns null when no header matches the ID or the header is flagged IsDeleted. The left
        /// join yields one result row per child row, or a single row with empty row columns when
        /// the header has no children.
        /// </summary>
        internal IExternalRemovalHeaderData GetExternalRemovalRecord(Guid externalRemovalHeaderId)
        {
            var sql = global::PetaPoco.Sql
                              .Builder
                              .Select("[HEADER].*, [ROW].*")
                              .From("[CustomsWarehouse].[ExternalRemovalDataHeader] [HEADER]")
                              .LeftJoin("[CustomsWarehouse].[ExternalRemovalDataRow] [ROW]").On("[ROW].[ExternalRemovalDataHeaderID] = [HEADER].[ExternalRemovalDataHeaderID]")
                              .Where("[HEADER].[ExternalRemovalDataHeaderID] = @0 AND [HEADER].[IsDeleted] = 0", externalRemovalHeaderId);

            IExternalRemovalHeaderData headerData = null;
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                // ReSharper disable once UnusedVariable
                var data = db.Fetch<ExternalRemovalDataHeaderPoco, ExternalRemovalDataRowPoco, ExternalRemovalDataHeaderPoco>(
                    (headerPoco, rowPoco) =>
                    {
                        // The multi-map callback runs once per joined result row, so the header is
                        // built only on the first call. For example, a header with 3 rows triggers
                        // 3 calls: the first builds headerData, and each call adds one row.
                        if (headerData == null)
                        {
                            Logger.Debug(x => x.Message("Mapping from [CustomsWarehouse].[ExternalRemovalDataHeader] with ID [{0}]", headerPoco.ExternalRemovalDataHeaderId));
                            headerData = new ExternalRemovalHeaderData
                                        {
                                            ExternalRemovalRows = new List<IExternalRemovalRowData>()
                                        };
                            headerData.InjectFrom(headerPoco);
                            headerData.ExternalRemovalHeaderId = headerPoco.ExternalRemovalDataHeaderId;
                            headerData.SiteId = headerPoco.WarehouseSiteId;
                        }

                        // When the left join finds no child, the row poco is null or has an empty
                        // ID, and it is skipped so the list stays empty rather than holding a
                        // blank row.
                        if (rowPoco != null && rowPoco.ExternalRemovalDataRowId != Guid.Empty)
                        {
                            headerData.ExternalRemovalRows.Add(MapRowPocoToRowData(rowPoco));
                        }

                        // The returned list is discarded; the result is assembled in the captured
                        // headerData.
                        return headerPoco;
                    }, sql);
            }

            return headerData;
        }

        /// <summary>
        /// Returns null, not an exception, when the row does not exist.
        /// </summary>
        internal IExternalRemovalRowData GetExternalRemovalRow(Guid externalRemovalRowId)
        {
            ExternalRemovalDataRowPoco rowPoco;
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                rowPoco = GetExternalRemovalRow(externalRemovalRowId, db);
            }

            if (rowPoco == null)
            {
                Logger.Debug(x => x.Message("No row was found with ID: [{0}]", externalRemovalRowId));
                return null;
            }

            Logger.Debug(x => x.Message("External removal row was found. Mapping to data object to return."));
            return MapRowPocoToRowData(rowPoco);
        }

        /// <summary>
        /// Row IDs have different names in the poco and the contract, so both IDs are set by hand
        /// after InjectFrom.
        /// </summary>
        private IExternalRemovalRowData MapRowPocoToRowData(ExternalRemovalDataRowPoco rowPoco)
        {
            Logger.Debug(x => x.Message("Mapping from [CustomsWarehouse].[ExternalRemovalDataRow] with ID [{0}]", rowPoco.ExternalRemovalDataRowId));
            
            var result = new ExternalRemovalRowData();
            result.InjectFrom(rowPoco);
            result.ExternalRemovalRowId = rowPoco.ExternalRemovalDataRowId;
            result.ExternalRemovalHeaderId = rowPoco.ExternalRemovalDataHeaderId;
            return result;
        }

        /// <summary>
        /// Takes an already open database so the update path can read and write on the same
        /// connection.
        /// </summary>
        private ExternalRemovalDataRowPoco GetExternalRemovalRow(Guid externalRemovalRowId, IDatabase database)
        {
            return database.FirstOrDefault<ExternalRemovalDataRowPoco>("Where ExternalRemovalDataRowID = @0", externalRemovalRowId);
        }

        /// <summary>
        /// Reads the stored header, overlays the supplied values, and writes it back. A missing
        /// header raises InvalidOperationException. Any failure is logged and rethrown with its
        /// original stack.
        /// </summary>
        internal void UpdateExternalRemovalHeaderData(IExternalRemovalHeaderData headerToUpdate)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    Logger.Debug(x => x.Message("Fetching existing Header record with ID [{0}]", headerToUpdate.ExternalRemovalHeaderId));
                    var headerPoco = db.FirstOrDefault<ExternalRemovalDataHeaderPoco>("WHERE [ExternalRemovalDataHeaderID] = @0", headerToUpdate.ExternalRemovalHeaderId);
                    if (headerPoco == null)
                    {
                        throw new InvalidOperationException(
                            string.Format(
                                "Unable to update ExternalRemovalDataHeader with ID: [{0}] because it does not exist",
                                headerToUpdate.ExternalRemovalHeaderId));
                    }
                    // Only same-named properties are overwritten. Poco columns with no matching
                    // contract property keep their stored values.
                    headerPoco.InjectFrom(headerToUpdate);
                    headerPoco.WarehouseSiteId = headerToUpdate.SiteId;
                    Logger.Debug(x => x.Message("Updating ExternalRemovalDataHeader record with ID: [{0}]", headerToUpdate.ExternalRemovalHeaderId));
                    db.Update(headerPoco);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when trying to Update External Removal Header Data")
                                   .Exception(ex));
                throw;
            }
        }

        internal void UpdateExternalRemovalRowData(IExternalRemovalRowData rowToUpdate)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    Logger.Debug(x => x.Message("Fetching existing row"));
                    var rowPoco = GetExternalRemovalRow(rowToUpdate.ExternalRemovalRowId, db);
                    if (rowPoco == null)
                    {
                        throw new InvalidOperationException(
                            string.Format(
                                "Unable to update ExternalRemovalDataRow with ID: [{0}] because it does not exist",
                                rowToUpdate.ExternalRemovalRowId));
                    }
                    // The contract's row ID name differs from the poco key, so the key keeps the
                    // value that was fetched and the update targets the existing row.
                    rowPoco.InjectFrom(rowToUpdate);

                    Logger.Debug(x => x.Message("Updating row"));
                    db.Update(rowPoco);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when trying to Update External Removal Row Data")
                                   .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// An empty list returns an empty result without querying. A null list throws from Any
        /// before the try block, so it is not logged. IDs with no stored row are simply absent, and
        /// the results come back in database order, not input order.
        /// </summary>
        internal IList<IExternalRemovalRowData> GetExternalRemovalRows(IList<Guid> externalRemovalRowIds)
        {
            if (!externalRemovalRowIds.Any())
            {
                Logger.Debug(x => x.Message("arguements contain no rows to retrieve"));
                return new List<IExternalRemovalRowData>();
            }

            // Chunking keeps each IN list within SQL Server's 2100-parameter limit. PetaPoco
            // expands a list argument into one parameter per element.
            var groupedRemovalsList = GroupRemovalIdsIntoChunksOf2000(externalRemovalRowIds.ToList());

            try
            {
                Logger.Debug(x => x.Message("Invoking database to retrieve External removal rows"));
                var rowPocos = new List<ExternalRemovalDataRowPoco>();
                
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    foreach (var removalGrouping in groupedRemovalsList)
                    {
                        // Each chunk is a separate query. For example, 4500 IDs give queries of
                        // 2000, 2000 and 500, and the results are appended in that order.
                        rowPocos.AddRange(db.Fetch<ExternalRemovalDataRowPoco>("Where ExternalRemovalDataRowID in (@0)", removalGrouping));
                    }
                }

                var result = new List<IExternalRemovalRowData>();
                foreach (var rowPoco in rowPocos)
                {
                    result.Add(MapRowPocoToRowData(rowPoco));
                }

                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when trying to GetExternalRemovalRows")
                                  .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Sets the state, modifier and modification time on every listed row, one UPDATE per
        /// chunk. An empty list returns without touching the database. Unlike the single-record
        /// updates, this runs without db.Enlist().
        /// </summary>
        internal void UpdateExternalRemovalRowsState(IList<Guid> externalRemovalRowIds, Guid stateId, Guid? modifiedBy)
        {
            if (!externalRemovalRowIds.Any())
            {
                return;    
            }

            var groupedRemovalsList = GroupRemovalIdsIntoChunksOf2000(externalRemovalRowIds.ToList());
            
            try
            {
                Logger.Debug(x => x.Message("Invoking database to update External removal rows state"));
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    foreach (var removalGrouping in groupedRemovalsList)
                    {
                        // With three scalar parameters ahead of the list, each statement uses at
                        // most 2003 parameters. DateTime.Now is local time and is read per chunk,
                        // so chunks can get slightly different ModifiedOn values.
                        db.Execute(
                            "UPDATE [CustomsWarehouse].[ExternalRemovalDataRow] SET [StateID] = @0, [ModifiedBy] = @1, [ModifiedOn] = @2 WHERE [ExternalRemovalDataRowID] IN (@3)",
                            stateId,
                            modifiedBy,
                            DateTime.Now,
                            removalGrouping);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when trying to Update External Removal Rows state")
                                  .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Slices the list at steps of 2000 and caps the last slice at the remaining count. For
        /// 4500 IDs, i takes 0, 2000 and 4000, giving slice lengths 2000, 2000 and 500. An empty
        /// input yields no chunks.
        /// </summary>
        private IEnumerable<List<Guid>> GroupRemovalIdsIntoChunksOf2000(List<Guid> removalsToGroup)
        {
            IList<List<Guid>> returnList = new List<List<Guid>>();
            for (int i = 0; i < removalsToGroup.Count; i += 2000)
            {
                returnList.Add(removalsToGroup.GetRange(i, Math.Min(2000, removalsToGroup.Count - i)).ToList());
            }
            return returnList;
        }
    }
}
