/*
 * Keeps the DeclarationSearch records in step with declarations, either for one declaration named
 * by an import request or for every declaration in batches. ImportData checks the import type and
 * runs DoImportData inside a retry loop. DoImportData loads the declaration, skips removal and OLE
 * types, and creates, updates or deletes the matching DeclarationSearch. It saves only when that
 * row changed and then caches the arrival time. ImportAllData walks declaration IDs in configured
 * batches through a stored-procedure facade, saving and clearing the manager after each batch,
 * then updates the table version. A cache client is created on first use and then reused by the
 * instance.
 */
namespace CYRETIX.Sequoia.DataWarehouseService.DataImporters
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Threading;

    using CYRETIX.Common.FileSystem;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CacheService;
    using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService;
    using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.ServiceContracts;

    using FensaFen.Persistence;

    using LoggerFactory = CYRETIX.Common.Logging.LoggerFactory;

    /// <summary>
    /// Serves as both an importer and a warehouse service. DeleteCdsDeclaration is not supported
    /// and always throws.
    /// </summary>
    public class DeclarationFindImporter : IDataImporter, IDataWarehouseService
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IFileSystemFactory m_FileSystemFactory;
        /// <summary>
        /// Not readonly because the CacheServiceClient getter assigns it on first use; it stays
        /// null until a single-record import actually saves a change.
        /// </summary>
        private ICacheServiceClient m_CacheServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;

        public DeclarationFindImporter(IFileSystemFactory fileSystemFactory, IServiceClientFactory serviceClientFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
            m_ServiceClientFactory = serviceClientFactory;
        }

        /// <summary>
        /// Asks the factory for a client on first access and returns the stored one afterwards, so
        /// an instance that never saves a change never creates a client.
        /// </summary>
        private ICacheServiceClient CacheServiceClient
        {
            get
            {
                if (m_CacheServiceClient != null)
                {
                    return m_CacheServiceClient;
                }

                m_CacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>();

                return m_CacheServiceClient;
            }
        }

        /// <summary>
        /// Makes at most five calls to DoImportData: retryAttempts starts at 0, failures at 0, 1, 2
        /// and 3 each sleep one second and increment it, and a fifth failure sees 4 and rethrows.
        /// Both catch blocks share the counter, so save failures and deadlocks count toward the
        /// same limit. Any other exception, including the InvalidOperationException for a missing
        /// declaration, escapes on the first attempt.
        /// </summary>
        public void ImportData(DataWarehouseImportRequest request)
        {
            // The comparison ignores case, so "declarationfind" and "DECLARATIONFIND" both match;
            // a null ImportType makes the Equals call throw a NullReferenceException before any
            // retry logic runs.
            if (!request.ImportType.Equals(ImportTypeConstants.DeclarationFind, StringComparison.InvariantCultureIgnoreCase))
            {
                throw new ArgumentException(string.Format("This Importer:[{0}] cannot process ImportType:[{1}]", GetType(), request.ImportType));
            }

            var retryAttempts = 0;
            var continueRetry = true;

            while (continueRetry)
            {
                try
                {
                    DoImportData(request);
                    continueRetry = false;
                }
                catch (DeclarationSearchSaveFailedException ex)
                {
                    if (retryAttempts == 4)
                    {
                        Logger.Error(x => x.Message("Rethrowing exception after retrying 4 times").Exception(ex));
                        throw;
                    }

                    // The logged attempt number is zero-based because it is written before the
                    // increment.
                    Logger.Warn(x => x.Message("Caught a DeclarationSearchSaveFailedException when trying to save the DeclarationSearch record, retrying the transaction. Retry Attempt {0}", retryAttempts));
                    Thread.Sleep(1000);
                    retryAttempts++;
                }
                catch (PersistenceServerException ex)
                {
                    // Only a server exception whose message contains the deadlock text is retried;
                    // any other message is logged and rethrown even on the first attempt.
                    if (!ex.Message.Contains("deadlocked on lock resources") || retryAttempts == 4)
                    {
                        if (retryAttempts == 4)
                        {
                            Logger.Error(x => x.Message("Rethrowing a deadlock exception after retrying 4 times").Exception(ex));
                        }
                        else
                        {
                            Logger.Error(x => x.Message("Caught a PersistenceServerException that is not related to a deadlock").Exception(ex));
                        }

                        throw;
                    }

                    Logger.Warn(x => x.Message("Caught a PersistenceServerException relating to a deadlock when trying to create a new DeclarationSearch record, retrying the transaction. Retry Attempt {0}", retryAttempts));
                    Thread.Sleep(1000);
                    retryAttempts++;
                }
            }
        }

        /// <summary>
        /// Each attempt creates its own persistence manager, so a retry reloads everything instead
        /// of reusing entities from a failed save.
        /// </summary>
        private void DoImportData(DataWarehouseImportRequest request)
        {
            var manager = new PersistenceManagerFactory().CreatePersistenceManager();

            // Captured before any loading, so the cached value records when the request began, not
            // when the save finished.
            var arrivalTime = DateTime.Now;

            var declarationSearch = GetUpdatedDeclarationSearch(request.RecordIdentifier, manager, request.ForceUpdate);
            // False both when GetUpdatedDeclarationSearch returns null for a skipped declaration
            // type and when it returns the empty search object left after a deleted declaration
            // had no search row.
            var declarationSearchExists = !BusinessObjectFunctions.IsBusinessObjectNull(declarationSearch);
            
            Logger.Debug(x => x.Message("DeclarationSearch record exists [{0}]", declarationSearchExists));

            if (declarationSearchExists)
            {
                Logger.Debug(x => x.Message("DeclarationSearch RowState is [{0}]", declarationSearch.RowState.ToString()));
            }

            // An Unchanged row means the mapping produced no differences, so nothing is saved and
            // the cache is not touched.
            if (declarationSearchExists && declarationSearch.RowState != DataRowState.Unchanged)
            {
                Logger.Debug(x => x.Message("Saving changes...."));
                try
                {
                    // Saved without a transaction; a PersistenceManagerSaveException is rethrown
                    // as DeclarationSearchSaveFailedException, which is the type ImportData
                    // retries.
                    manager.SaveChanges(new SaveOptions
                    {
                        IsTransactional = false
                    });
                }
                catch (PersistenceManagerSaveException saveException)
                {
                    Logger.Error(x => x.Message("Exception thrown when saving changes").Exception(saveException));
                    throw new DeclarationSearchSaveFailedException("Save failed");
                }

                Logger.DebugFormat("Storing cached record for declaration ID:[{0}] for 30 minutes.", request.RecordIdentifier);
                // The key is the constant prefix followed by the record GUID, and the value is the
                // arrival time formatted with the current culture, kept for 30 minutes.
                var cacheKey = string.Format("{0}{1}", Constants.CacheKeyForStoredDeclaration, request.RecordIdentifier);
                CacheServiceClient.Put(cacheKey, arrivalTime.ToString(System.Globalization.CultureInfo.CurrentCulture), TimeSpan.FromMinutes(30));
            }
        }

        /// <summary>
        /// GetDeclaration throws if the ID matches no row, so the search lookup and upsert only run
        /// for an existing declaration.
        /// </summary>
        private DeclarationSearch GetUpdatedDeclarationSearch(Guid recordIdentifier, PersistenceManager manager, bool forceUpdate)
        {
            var declaration = GetDeclaration(manager, recordIdentifier);
            // For a removal or OLE declaration the method returns null before touching
            // DeclarationSearch, and DoImportData then saves nothing.
            if (declaration.DeclarationType.IsRemoval || declaration.DeclarationType == DeclarationTypeDataRow.OLE(declaration.PersistenceManager))
            {
                return null;
            }

            var declarationSearch = GetDeclarationSearch(manager, recordIdentifier);

            declarationSearch = UpsertDeclarationSearch(declaration, declarationSearch, forceUpdate);

            return declarationSearch;
        }

        public void ImportAllData(DataWarehouseImportAllRequest request)
        {
            Logger.Warn("*** Beginning to import all data ***");
            var manager = new PersistenceManagerFactory().CreatePersistenceManager();
            // Later SaveChanges calls in this method take no options, so every batch save inherits
            // this non-transactional default.
            manager.DefaultSaveOptions.IsTransactional = false;

            var dtStart = DateTime.Now;

            var declarationData = manager.GetEntities<Declaration>(DeclarationQueries.GetAllNonRemovalAndOleDeclarations());
            var declarationIdList = declarationData.Select(x => x.DeclarationID).ToList();
            // The IDs are copied out before Clear, so the loop no longer needs the loaded entities
            // and the manager starts empty.
            manager.Clear();

            var declCount = declarationData.Count;
            var dtPreLoop = DateTime.Now;

            var listIndex = 0;
            var batchSize = Properties.Settings.Default.BatchSaveSize;
            // Pages through the ID list with Skip and Take. With 2500 IDs and a batch size of
            // 1000, the batches hold 1000, 1000 and 500 IDs, and the fourth request yields an
            // empty list that ends the loop. A batch size of 0 gives an empty first batch, so no
            // records are processed.
            var batchDeclarationSearchList = declarationIdList.Skip(listIndex * batchSize).Take(batchSize).ToList();

            Logger.DebugFormat("Took {0} milliseconds to retrieve {1} declarationSearch records", (dtPreLoop - dtStart).TotalMilliseconds, declCount);

            var storedProcLibrary = new StoredProcedureLibrary();
            while (batchDeclarationSearchList.Count != 0)
            {
                dtStart = DateTime.Now;
                var successCount = 0;
                foreach (var declarationId in batchDeclarationSearchList)
                {
                    // successCount also rises for failed and skipped IDs, so this logs the
                    // zero-based position in the whole list; for the 4th ID of batch 2 with size
                    // 1000 it prints 1003.
                    Logger.DebugFormat("Processing record {0}", successCount + (listIndex * batchSize));
                    var singleallData = DateTime.Now;
                    DynamicDeclarationFacade staleDeclaration;
                    try
                    {
                        // A failure to load one declaration is logged and that ID is skipped; it
                        // is not retried and the rest of the batch continues.
                        staleDeclaration = storedProcLibrary.GetDynamicDeclaration(manager, declarationId);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(x => x.Message("Failed to retrieve Declaration data with ID [{0}]", declarationId).Exception(ex));
                        successCount++;
                        continue;
                    }

                    // A facade with an empty DeclarationId is treated as not found and skipped.
                    if (staleDeclaration.DeclarationId == Guid.Empty)
                    {
                        Logger.DebugFormat("DynamicDeclarationFacade not populated for declarationId {0}", declarationId);
                        successCount++;
                        continue;
                    }

                    var dt5 = DateTime.Now;
                    Logger.DebugFormat("Took {0} milliseconds to get record from dbase and create facade", (dt5 - singleallData).TotalMilliseconds);

                    singleallData = DateTime.Now;
                    var declarationSearch = GetDeclarationSearch(manager, declarationId);
                    // The facade overload only changes tracked entities; nothing reaches the
                    // database until the batch SaveChanges below.
                    UpsertDeclarationSearch(staleDeclaration, declarationSearch);

                    var dt7 = DateTime.Now;
                    Logger.DebugFormat("Took {0} milliseconds to create DeclarationSearch record", (dt7 - singleallData).TotalMilliseconds);

                    successCount++;
                }

                var dtEndLoop = DateTime.Now;
                Logger.DebugFormat("Took {0} milliseconds to update {1} declarationSearch records", (dtEndLoop - dtStart).TotalMilliseconds, successCount);

                dtStart = DateTime.Now;
                // An exception here is not caught, so it ends the whole run while earlier batches
                // stay saved.
                manager.SaveChanges();
                dtEndLoop = DateTime.Now;

                Logger.DebugFormat("Took {0} milliseconds to persist {1} declarationSearch records", (dtEndLoop - dtStart).TotalMilliseconds, successCount);

                // Clearing after each save keeps the number of tracked entities at about one
                // batch.
                manager.Clear();
                listIndex++;
                batchDeclarationSearchList = declarationIdList.Skip(listIndex * batchSize).Take(batchSize).ToList();
            }

            Logger.Warn("*** Completed importing all data ***");

            // Runs only after every batch has been processed and saved.
            var tvm = new TableVersionMaintainence(m_FileSystemFactory);
            tvm.UpdateTableVersionFromXml(request.ImportType);
        }

        public void DeleteCdsDeclaration(DeleteDataWarehouseCdsDeclarationRequest request)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Update or insert the specified declaration entity into the database by mapping the domain model to the search model.
        /// </summary>
        /// <param name="declarationFacade">The declaration-data row to upsert.</param>
        /// <param name="declarationSearch">The declaration search data.</param>
        private static void UpsertDeclarationSearch(DynamicDeclarationFacade declarationFacade, DeclarationSearch declarationSearch)
        {
            // Handles four cases. A missing search row with a live declaration is created, and a
            // missing row with a deleted declaration is left alone. An existing row with a deleted
            // declaration is deleted, and an existing row with a live declaration is updated.
            if (BusinessObjectFunctions.IsBusinessObjectNull(declarationSearch))
            {
                if (!declarationFacade.IsDeleted)
                {
                    // Takes the manager from the empty search object, so the new record is tracked
                    // by the same manager that the batch later saves.
                    CreateDeclarationSearchRecord(declarationFacade, declarationSearch.PersistenceManager);
                }
            }
            else
            {
                if (declarationFacade.IsDeleted)
                {
                    DeleteDeclarationSearchRecord(declarationSearch);
                }
                else
                {
                    Logger.DebugFormat("Updating existing DeclarationSearch Id {0}", declarationSearch.DeclarationWarehouseID);
                    declarationSearch.UpdateDeclarationSearch(declarationFacade);
                }
            }
        }

        private static void CreateDeclarationSearchRecord(DynamicDeclarationFacade declarationFacade, PersistenceManager manager)
        {
            Logger.DebugFormat("Creating a new DeclarationSearch for declarationId: {0}", declarationFacade.DeclarationId);
            DeclarationSearch.Create(declarationFacade, manager);
        }

        /// <summary>
        /// Covers the same four cases as the facade overload but returns the resulting object,
        /// which DoImportData inspects for a changed RowState. When there is no search row and the
        /// declaration is deleted, it returns the original empty object, so nothing is saved.
        /// </summary>
        private static DeclarationSearch UpsertDeclarationSearch(Declaration declaration, DeclarationSearch declarationSearch, bool forceUpdate)
        {
            if (declarationSearch.ModifiedOn.HasValue)
            {
                Logger.Debug(x => x.Message("DeclarationSearch ModifiedOn is [{0}]", declarationSearch.ModifiedOn.Value.ToString()));
            }
            else
            {
                Logger.Debug(x => x.Message("DeclarationSearch has no ModifiedOn value"));
            }

            if (declaration.ModifiedOn.HasValue)
            {
                Logger.Debug(x => x.Message("Declaration ModifiedOn is [{0}]", declaration.ModifiedOn.Value.ToString()));
            }


            var updatedDeclarationSearch = declarationSearch;

            if (BusinessObjectFunctions.IsBusinessObjectNull(declarationSearch))
            {
                if (!declaration.IsDeleted)
                {
                    Logger.Debug(x => x.Message("Creating new DeclarationSearch business object....."));
                    updatedDeclarationSearch = CreateDeclarationSearchRecord(declaration);
                    // The EID-to-EIDR adjustment runs after creation or update so it overrides
                    // whatever type value the mapping wrote; deleted records are not adjusted.
                    SetDeclarationTypeForOisd(declaration, updatedDeclarationSearch);
                }
            }
            else
            {
                if (declaration.IsDeleted)
                {
                    Logger.Debug(x => x.Message("Declaration has been deleted so deleting DeclarationSearch business object...."));
                    updatedDeclarationSearch = DeleteDeclarationSearchRecord(declarationSearch);
                }
                else
                {
                    Logger.Debug(x => x.Message("Updating DeclarationSearch record...."));
                    updatedDeclarationSearch = UpdateExistingDeclarationSearchRecord(declaration, declarationSearch);
                    SetDeclarationTypeForOisd(declaration, updatedDeclarationSearch);
                }
            }

            return updatedDeclarationSearch;
        }

        private static void SetDeclarationTypeForOisd(Declaration declarationToUpdate, DeclarationSearch updatedDeclarationSearch)
        {
            //if declaration type is EID we have to change it to EIDR to match with UI
            if (!declarationToUpdate.DeclarationType.Equals(DeclarationTypeDataRow.EID(declarationToUpdate.PersistenceManager)))
            {
                return;
            }

            Logger.Debug(x => x.Message("DeclarationType is EID. Converting to EIDR to match UI."));
            updatedDeclarationSearch.DeclarationType = "EIDR";
        }

        private static DeclarationSearch UpdateExistingDeclarationSearchRecord(Declaration declaration, DeclarationSearch declarationSearch)
        {
            Logger.DebugFormat("Updating DeclarationSearch for declarationId: {0}", declaration.DeclarationID);
            declarationSearch.UpdateDeclarationSearch(declaration);

            return declarationSearch;
        }

        private static DeclarationSearch DeleteDeclarationSearchRecord(DeclarationSearch declarationSearch)
        {
            Logger.DebugFormat("Deleting DeclarationSearch for declarationId: {0}", declarationSearch.DeclarationID);
            // Only marks the record for deletion; the row is removed when the caller's SaveChanges
            // runs.
            declarationSearch.Delete();

            return declarationSearch;
        }

        private static DeclarationSearch CreateDeclarationSearchRecord(Declaration declaration)
        {
            Logger.DebugFormat("Creating a new DeclarationSearch for declarationId: {0}", declaration.DeclarationID);
            // Created through the declaration's own persistence manager so that the caller's
            // SaveChanges includes the new record.
            return DeclarationSearch.Create(declaration, declaration.PersistenceManager);
        }

        private static DeclarationSearch GetDeclarationSearch(PersistenceManager manager, Guid declarationId)
        {
            // The result is tested with IsBusinessObjectNull rather than a plain null check, and
            // callers read PersistenceManager from an unmatched result.
            return manager.GetEntity<DeclarationSearch>(DeclarationSearchQueries.GetDeclarationSearchByDeclarationID(declarationId));
        }

        private Declaration GetDeclaration(PersistenceManager manager, Guid declarationId)
        {
            var declarationData = manager.GetEntities<Declaration>(DeclarationQueries.GetDeclarationById(declarationId));
            // Zero matches logs the resource message and throws InvalidOperationException; with
            // several matches the first row is used.
            if (declarationData.Count == 0)
            {
                Logger.Error(Properties.Resources.ErrorMissingRecords);
                throw new InvalidOperationException(Properties.Resources.ErrorMissingRecords);
            }

            return declarationData[0];
        }
    }
}
