/*
 * Implements the worksheet data provider. Most calls go to single-purpose Impl classes built
 * around the shared database provider and mapper factory; a few deletes and updates run directly
 * as PetaPoco SQL. Row adds, updates and deletes and worksheet deletes each open a database and
 * work inside the scope its Enlist call returns. Those with a catch log and rethrow, while
 * ToggleWorksheetFinalised logs and returns false. Finalise and unfinalise read the header row,
 * only log when it is missing, then set the status and timestamps and save the row.
 */
namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco
{
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Sequoia.Common.PetaPoco;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.MapperFactory;
    using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.Poco;
    using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation;
    using global::PetaPoco;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Common.Logging;

    public class DataProvider : ICdsWorksheetDataProvider
    {
        private static readonly ILoggingService Logger = new LoggerFactory()
            .GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// These three dependencies are the provider's only instance state. Each call builds a new
        /// Impl from them, so no data is kept between calls.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly IMapperFactory m_MapperFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;

        public DataProvider(IDatabaseProvider databaseProvider, IMapperFactory mapperFactory, ISequoiaEntityLookupService lookupService)
        {
            this.m_DatabaseProvider = databaseProvider;
            this.m_MapperFactory = mapperFactory;
            m_LookupService = lookupService;
        }

        public void CreateWorksheet(ICdsWorksheetHeaderData worksheetHeaderData)
        {
            Logger.Debug(x =>
                x.Message(string.Format("About to invoke Create Worksheet on data provider with worksheet reference: [{0}]",
                    worksheetHeaderData.WorksheetReference)));

            // The lookup service goes to the CreateWorksheet call rather than to the Impl
            // constructor.
            new CreateWorksheetImpl(this.m_DatabaseProvider, m_MapperFactory)
                .CreateWorksheet(worksheetHeaderData, m_LookupService);

        }

        public Guid? GetWorksheetHeaderId(string worksheetReference)
        {
            Logger.Debug(x => x.Message(string.Format("About to invoke GetWorksheet on data provider with worksheet reference: [{0}]", worksheetReference)));

            return new GetWorksheetImpl(this.m_DatabaseProvider, this.m_MapperFactory).GetWorksheetHeaderIdByReference(worksheetReference);
        }

        public bool ToggleWorksheetFinalised(string worksheetReference)
        {
            // Every exception is logged and turned into false, so true means only that the toggle
            // finished without throwing.
            try
            {
                new ToggleWorksheetFinalisedImpl(this.m_DatabaseProvider).ToggleWorksheetFinalised(worksheetReference);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("Unexpected error occurred in CreateWorksheet with worksheet reference {0}", worksheetReference)).Exception(ex));

                return false;
            }
        }

        public void DeleteCdsWorksheet(Guid worksheetHeaderId, string worksheetReference)
        {
            try
            {
                // The usings nest, so the Enlist scope is disposed before the database it came
                // from, and the delete runs wholly inside it.
                using (var db = this.m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        new DeleteWorksheetImpl().DeleteWorksheet(worksheetHeaderId, db, worksheetReference);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("Unexpected error occurred in Delete Worksheet with worksheet reference {0}", worksheetHeaderId)).Exception(ex));

                // throw; rethrows the caught exception unchanged after logging, so callers still
                // see the failure.
                throw;
            }
        }

        public void UpdateExistingRow(ICdsWorksheetRowData worksheetRowData)
        {
            try
            {
                using (var db = this.m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        new UpdateWorksheetRowImpl(this.m_MapperFactory)
                            .UpdateWorksheetRow(worksheetRowData, db);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("Unexpected error occurred when Updating worksheet row with ID [{0}] to worksheet with ID [{1}]", worksheetRowData.WorksheetRowId, worksheetRowData.WorksheetHeaderId)).Exception(ex));

                throw;
            }
        }

        public void AddNewRow(ICdsWorksheetRowData worksheetRowData, Guid worksheetHeaderId)
        {
            // The header id is written onto the caller's row object before the try. It stays set
            // even if the add fails, and the error log reads it back from there.
            worksheetRowData.WorksheetHeaderId = worksheetHeaderId;
            try
            {
                using (var db = this.m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        new AddWorksheetRowImpl(this.m_MapperFactory)
                            .AddWorksheetRow(worksheetRowData, db);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("Unexpected error occurred when adding worksheet row with ID [{0}] to worksheet with ID [{1}]", worksheetRowData.WorksheetRowId, worksheetRowData.WorksheetHeaderId)).Exception(ex));

                throw;
            }
        }

        public void DeleteRow(Guid worksheeRowId)
        {
            try
            {
                using (var db = this.m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        // Only the row id and the open database are needed here; this Impl takes
                        // no mapper.
                        new DeleteWorksheetRowImpl()
                            .DeleteWorksheetRow(worksheeRowId, db);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("Unexpected error occurred in DeleteRow with worksheet row ID [{0}]", worksheeRowId)).Exception(ex));

                throw;
            }
        }

        public ICdsWorksheetHeaderData GetCdsWorksheetHeader(Guid worksheetHeaderId)
        {
            Logger.Debug(x =>
                 x.Message(string.Format("About to invoke GetWorksheet on data provider with worksheet worksheet header ID: [{0}]",
                     worksheetHeaderId)));

            return new GetWorksheetImpl(this.m_DatabaseProvider, this.m_MapperFactory).GetWorksheetHeader(worksheetHeaderId);
        }

        public void UpdateWorksheetHeader(ICdsWorksheetHeaderData worksheetHeaderData)
        {
            Logger.Debug(x =>
                x.Message(string.Format("About to invoke UpdateWorksheetHeader on data provider with worksheet header ID: [{0}]",
                    worksheetHeaderData.WorksheetHeaderId)));

            new UpdateWorksheetHeaderImpl(this.m_DatabaseProvider).UpdateWorksheetHeader(worksheetHeaderData);
        }

        public void SaveTransitionalData(IList<IWorksheetTransitionalRowData> organisedDeclarationData)
        {
            Logger.Debug(x =>
                x.Message("About to invoke save transitional data from data provider"));

            new SaveTransitionalDataImpl(this.m_DatabaseProvider)
                .SaveTransitionalData(organisedDeclarationData);
        }

        public IList<ITransitionalRowDeclarationData> GetTransitionalData(Guid declarationId)
        {
            Logger.Debug(x =>
                x.Message(string.Format("About to invoke GetTransitionalData from data provider with Cds declaration ID: [{0}]",
                    declarationId)));

            return new GetTransitionalDataImpl(this.m_DatabaseProvider, this.m_MapperFactory)
                .GetTransitionalDataByDeclarationId(declarationId);
        }

        public void DeleteTransitionalRows(IList<Guid> rowsToDelete)
        {
            using (var db = this.m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    Logger.Debug(x => x.Message("Processing DeleteTransitionalRows Request"));

                    // The ids are copied to a list and split into groups, with one DELETE per
                    // group. Each statement carries a bounded number of parameters, and all of
                    // them run inside the one Enlist scope.
                    foreach (var idGroup in rowsToDelete.ToList().GroupIdsIntoChunksOf2000())
                    {
                        // PetaPoco expands a list argument used in IN (@0) into one parameter per
                        // id.
                        var sql = Sql.Builder.Append(
                            "DELETE FROM [CdsWorksheet].[WorksheetTransitionalRow]" +
                            "WHERE [WorksheetTransitionalRowID] IN (@0)"
                            , idGroup);

                        db.Execute(sql);
                    }
                }
            }
        }

        public IList<IWorksheetColumnData> GetWorksheetColumnData(WorksheetType typeOfWorksheetToImport)
        {
            Logger.Debug(x => x.Message(string.Format("About to invoke GetWorksheetColumnData from data provider for worksheet type: [{0}]", typeOfWorksheetToImport)));

            return new GetDefaultColumnHeadingsImpl(this.m_DatabaseProvider)
                .GetWorksheetColumnData(typeOfWorksheetToImport);
        }

        public void UpdateWorksheetCustomerAccount(Guid cdsWorksheetHeaderId, Guid newWorksheetCustomerAccountId)
        {
            Logger.Trace(x => x.Message(string.Format("About to update CDS worksheet with ID: [{0}), by setting customer account ID to: [{1}]",
                        cdsWorksheetHeaderId, newWorksheetCustomerAccountId)));

            using (var db = this.m_DatabaseProvider.GetDatabase())
            {
                // @0 is the header id, @1 the new customer id and @2 the modified time, matching
                // the order of the arguments passed to Execute.
                const string Updatesql = "UPDATE [CdsWorksheet].[CdsWorksheetHeader] " +
              "SET CustomerID = @1, ModifiedOn = @2 " +
              "WHERE WorksheetHeaderID = @0";

                // ModifiedOn is stamped with local time from DateTime.Now.
                db.Execute(Updatesql, cdsWorksheetHeaderId, newWorksheetCustomerAccountId, DateTime.Now);
            }
        }

        public void FinaliseWorksheetHeader(Guid worksheetHeaderId)
        {
            using (var db = this.m_DatabaseProvider.GetDatabase())
            {
                var sql = Sql.Builder.Select("*")
                    .From("[CdsWorksheet].[CdsWorksheetHeader]")
                    .Where("[WorksheetHeaderID] = @0", worksheetHeaderId);

                // FirstOrDefault gives null when no header has this id, and that case is handled
                // just below.
                var poco = db.FirstOrDefault<CdsWorksheetHeaderPoco>(sql);

                if (poco == null)
                {
                    Logger.Debug(x => x.Message(string.Format("No worksheet for WorksheetHeaderID: [{0}]. Unable to finalise worksheet", worksheetHeaderId)));
                    return;
                }

                Logger.Debug(x => x.Message(string.Format("Adout to finalsie worksheet with worksheet reference: [{0}]", poco.WorksheetReference)));

                var modifiedOn = DateTime.Now;
                // A single DateTime.Now value is stored as both Finalised and ModifiedOn, so the
                // two are equal; the status is stored as the enum's int value.
                poco.WorksheetStatus = (int)WorksheetStatus.Finalised;
                poco.Finalised = modifiedOn;
                poco.ModifiedOn = modifiedOn;

                // PetaPoco's Update writes the poco back by its primary key, so every column
                // loaded by the select * is written back along with the changes.
                db.Update(poco);
            }
        }

        public void UnfinaliseWorksheetHeader(Guid worksheetHeaderId)
        {
            using (var db = this.m_DatabaseProvider.GetDatabase())
            {
                var sql = Sql.Builder.Select("*")
                    .From("[CdsWorksheet].[CdsWorksheetHeader]")
                    .Where("[WorksheetHeaderID] = @0", worksheetHeaderId);

                var poco = db.FirstOrDefault<CdsWorksheetHeaderPoco>(sql);

                if (poco == null)
                {
                    Logger.Debug(x => x.Message(string.Format("No worksheet for WorksheetHeaderID: [{0}]. Unable to un-finalise worksheet", worksheetHeaderId)));
                    return;
                }

                Logger.Debug(x => x.Message(string.Format("About to un-finalsie worksheet with worksheet reference: [{0}]", poco.WorksheetReference)));

                var modifiedOn = DateTime.Now;
                // Reopening sets the status to Open and clears Finalised to null; only ModifiedOn
                // records when this happened.
                poco.WorksheetStatus = (int)WorksheetStatus.Open;
                poco.Finalised = null;
                poco.ModifiedOn = modifiedOn;

                db.Update(poco);
            }
        }

        public IList<Guid> GetWorksheetHeaderIdsRelatedToTransitionalRows(IList<Guid> transitionalRowIds)
        {
            Logger.Debug(x => x.Message("About to invoke GetWorksheetHeaderIdsRelatedToTransitionalRows"));

            return new GetWorksheetImpl(this.m_DatabaseProvider, this.m_MapperFactory)
                .GetWorksheetHeaderIdsRelatedToTransitionalRows(transitionalRowIds);
        }

        public IList<IWorksheetReportTransitionalRowDeclarationData> GetTransitionalDataForWorksheetReport(Guid worksheetHeaderId)
        {
            Logger.Debug(x => x.Message("Processing request to Get Transitional data for Worksheet report for WorksheetHeaderID: [{0}]", worksheetHeaderId));

            return new GetWorksheetReportTransitionalRowDeclarationDataImpl(this.m_DatabaseProvider, this.m_MapperFactory)
                .GetWorksheetReportTransitionalRowDeclarationData(worksheetHeaderId);
        }

        public IList<ICdsWorksheetSummaryData> GetWorksheetsToImport(string worksheetType, Guid? customerId)
        {
            Logger.Debug(x => x.Message(string.Format("About to invoke Get Worksheets To Import from data provider with cudtomer ID: [{0}]", customerId)));

            // worksheetType is passed as a string and customerId may be null.
            return new GetWorksheetsToImportImpl(this.m_DatabaseProvider)
                .GetWorksheetsToImport(worksheetType, customerId);

        }
    }
}
