/*
 * Loads, flags for deletion, soft-deletes and updates one inventory record chosen by its Guid.
 * Each public method takes a persistence manager from GetPersistenceManager, loads the record
 * through it, tests the result with IsBusinessObjectNull, changes the record and calls SaveChanges
 * on that same manager, so loading and saving share one manager per call. An absent record gives
 * null from the getter, true from the two deletion methods and false from the update. A
 * PersistenceManagerSaveException becomes false in the deletion methods but an
 * InvalidOperationException in the update, and any other exception is logged and rethrown
 * unchanged.
 */
namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{
    using System;
    using System.Linq.Expressions;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DevForce.Filtering.QueryTranslators;
    using CYRETIX.Sequoia.Service.Contracts;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Rdb;

    public partial class QuanebexDataProvider : IQuanebexDataProviderDevForce
    {
        private readonly Random m_Random = new Random();
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IConvertQueryObject m_Converter;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Keeps the three collaborators exactly as passed; nothing here rejects a null, so a
        /// missing one would only surface when its field is first used.
        /// </summary>
        public QuanebexDataProvider(IDomainEntitiesProvider domainEntitiesProvider, IConvertQueryObject converter, ISequoiaEntityLookupService lookupService)
        {
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_Converter = converter;
            this.m_LookupService = lookupService;
        }

        /// <summary>
        /// A new domain entity is created from the domain entities provider and filled from the
        /// loaded row, but only when that row exists.
        /// </summary>
        public IQuanebexInventory GetQuanebexInventory(Guid inventoryId)
        {
            Logger.Debug(x => x.Message("Request to Get QuanebexInventory with primary key [{0}] received", inventoryId));

            // Left null on the not-found path, which is the only signal to the caller that the id
            // matched nothing.
            IQuanebexInventory ertsInventory = null;
            var persistenceManager = this.GetPersistenceManager();

            try
            {
                var quanebexInventory = this.GetQuanebexInventoryRecordById(persistenceManager, inventoryId);
                if (IsBusinessObjectNull(quanebexInventory))
                {
                    Logger.Debug(x => x.Message("QuanebexInventory record with ID [{0}] does not exist", inventoryId));
                }
                else
                {
                    Logger.Debug("Creating instance of IQuanebexInventory");
                    ertsInventory = this.m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexInventory>();
                    this.UpdateDomainObjectFromQuanebexInventoryRecord(ertsInventory, quanebexInventory);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred").Exception(ex));
                // A bare throw rethrows after logging with the original stack trace intact.
                throw;
            }

            return ertsInventory;
        }

        /// <summary>
        /// Sets the status to the awaiting-deletion row instead of removing anything; an unknown id
        /// is treated as already done and returns true.
        /// </summary>
        public Boolean SetDeletedStatusQuanebexInventory(Guid inventoryId)
        {
            try
            {
                var persistenceManager = this.GetPersistenceManager();

                var quanebexInventory = this.GetQuanebexInventoryRecordById(persistenceManager, inventoryId);
                if (IsBusinessObjectNull(quanebexInventory))
                {
                    Logger.Debug(x => x.Message("QuanebexInventory record with ID [{0}] does not exist", inventoryId));
                    return true;
                }

                
                // The status row is fetched through the same persistence manager that loaded the
                // record, so the assignment is saved by the SaveChanges that follows.
                quanebexInventory.ErtsInventoryStatus = ErtsInventoryStatusDataRow.AwaitingDeletion(persistenceManager);
                persistenceManager.SaveChanges();
            
                return true;
            }
            catch (PersistenceManagerSaveException ex)
            {
                // A failed save is turned into a false result, so callers must check the return
                // value to notice it.
                Logger.Error(x => x.Message("Error occurred during save").Exception(ex));
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Same shape as SetDeletedStatusQuanebexInventory, but the change is made by
        /// SoftDeleteQuanebexInventoryRecord; an unknown id again returns true.
        /// </summary>
        public Boolean DeleteQuanebexInventory(Guid inventoryId)
        {
            try
            {
                var persistenceManager = this.GetPersistenceManager();

                var quanebexInventory = this.GetQuanebexInventoryRecordById(persistenceManager, inventoryId);
                if (IsBusinessObjectNull(quanebexInventory))
                {
                    Logger.Debug(x => x.Message("QuanebexInventory record with ID [{0}] does not exist", inventoryId));
                    return true;
                }

                this.SoftDeleteQuanebexInventoryRecord(quanebexInventory);
                persistenceManager.SaveChanges();

                return true;
            }
            catch (PersistenceManagerSaveException ex)
            {
                Logger.Error(x => x.Message("Error occurred during save").Exception(ex));
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred").Exception(ex));
                throw;
            }
        }

        public Boolean UpdateQuanebexInventory(IQuanebexInventory quanebexInventory)
        {
            try
            {
                var persistenceManager = this.GetPersistenceManager();

                // Loads through GetErtsInventoryRecordById rather than the
                // GetQuanebexInventoryRecordById used by the other methods, keyed by the Id of the
                // incoming domain object.
                var inventoryRecord = this.GetErtsInventoryRecordById(persistenceManager, quanebexInventory.Id);

                if (IsBusinessObjectNull(inventoryRecord))
                {
                    // Unlike the deletion methods, a missing record is logged as a warning and
                    // reported as false here.
                    Logger.Warn(x => x.Message("QuanebexInventory record with ID [{0}] does not exist", quanebexInventory.Id));
                    return false;
                }

                this.UpdateErtsInventoryRecordFromDomainObject(inventoryRecord, quanebexInventory);

                Logger.Debug(x => x.Message("Saving changes to QuanebexInventory ID [{0}]", quanebexInventory.Id));
                persistenceManager.SaveChanges();

                return true;
            }
            catch (PersistenceManagerSaveException ex)
            {
                Logger.Error(x => x.Message("Error occurred during save").Exception(ex));
                // The save exception is kept as InnerException, so the caller gets an
                // InvalidOperationException carrying the persistence detail instead of a false
                // result.
                throw new InvalidOperationException("Error occurred during save", ex);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred").Exception(ex));
                throw;
            }
        }

    }
}
