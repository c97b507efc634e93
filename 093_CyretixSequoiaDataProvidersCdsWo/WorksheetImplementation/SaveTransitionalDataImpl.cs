/*
 * Turns a list of transitional row data into new database rows and marks each source worksheet row
 * as used. SaveTransitionalData copies each input item into a WorksheetTransitionalRowPoco and
 * gives it a fresh ID. In the same loop it calls UpdateWorkSheetRowToUsed for that item's
 * WorksheetRowId. The new rows are inserted only after the whole list has been walked. Any
 * exception is logged and then rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.Poco;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using PetaPoco;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class SaveTransitionalDataImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IDatabaseProvider m_DatabaseProvider;
        public SaveTransitionalDataImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        public void SaveTransitionalData(IList<IWorksheetTransitionalRowData> organisedDeclarationDataList)
        {
            try
            {
                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    List<WorksheetTransitionalRowPoco> insertedPocos = new List<WorksheetTransitionalRowPoco>() ;
                    foreach (var worksheetTransitionalRowData in organisedDeclarationDataList)
                    {
                        WorksheetTransitionalRowPoco poco = new WorksheetTransitionalRowPoco();
                        // InjectFrom copies the properties whose names and types match the input
                        // item. The ID is assigned after the copy, so it replaces any value that
                        // came across from the input.
                        poco.InjectFrom(worksheetTransitionalRowData);
                        poco.WorksheetTransitionalRowId = GuidComb.NewComb();
                        insertedPocos.Add(poco);
                        // This update runs on its own database instance from the provider. Every
                        // worksheet row is therefore updated before any transitional row is
                        // inserted, and a duplicated WorksheetRowId is fetched and updated once
                        // for each occurrence.
                        UpdateWorkSheetRowToUsed(worksheetTransitionalRowData.WorksheetRowId);
                    }
                    Logger.Debug( x=>x.Message( "About to insert {0} rows of transitional data", organisedDeclarationDataList.Count)); 

                    foreach (var transitionalRowPoco in insertedPocos)
                    {
                        db.Insert(transitionalRowPoco);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x=>x.Message("An unexpected exception occured when inserting transitional row data").Exception(ex));
                // A bare throw keeps the original stack trace for the caller. An empty list logs a
                // count of 0 and inserts nothing, while a null list fails in the first loop and
                // ends up here.
                throw ;
            }           
        }

        private void UpdateWorkSheetRowToUsed(Guid worksheetRowIdToUpdate)
        {
            using (IDatabase db = m_DatabaseProvider.GetDatabase())
            {
                Sql sql = Sql.Builder
             .Select("*")
             .From("[CdsWorksheet].[CdsWorksheetRow]")
             .Where("[WorksheetRowId] = @0", worksheetRowIdToUpdate);

                Logger.Debug(x => x.Message("Fetching Worksheet row matching ID: [{0}]", worksheetRowIdToUpdate));
                // A missing worksheet row is skipped without error. The caller still inserts the
                // transitional row that refers to it.
                var poco = db.FirstOrDefault<CdsWorksheetRowPoco>(sql);
                if (poco == null)
                    return;

                poco.IsUsed = true;
                Logger.Debug(x => x.Message("Updating worksheet row"));
                db.Update(poco);
            }

        }
    }
}
