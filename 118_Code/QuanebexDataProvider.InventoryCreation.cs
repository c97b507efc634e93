/*
 * Turns Quanebex inventory domain objects into ErtsInventory business objects and back. One path
 * creates a record from a caller's domain object, and two read records by shed, location, prefix,
 * master, house and an optional split reference. Each method gets an ErtsInventory either from
 * BusinessObjectModelMapper or from a persistence-manager query that is forced to the data source.
 * It then fills new domain entities from m_DomainEntitiesProvider, using m_LookupService. Child
 * and parent records are reached by casting to ErtsInventoryDataRow. Every public method logs any
 * exception and rethrows it unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.Quanebex.DevForce.Properties;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{
    public partial class QuanebexDataProvider : IQuanebexDataProviderDevForce
    {
        /// <summary>
        /// Creates the quanebex inventory record on the database from the given domain object.
        /// The returned Quanebex Inventory will contain the created record ID.
        /// </summary>
        public IQuanebexInventory CreateQuanebexInventory(IQuanebexInventory quanebexInventoryToCreate)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking BusinessObjectModelMapper to create ErtsInventory business object"));
                IList<string> validationContextValidationErrors;
                // The mapper both builds the business object and reports validation problems
                // through the out list, so the list must be checked before the result is used.
                ErtsInventory newErtsInventory = BusinessObjectModelMapper.CreateErtsInventoryBusinessObject(quanebexInventoryToCreate, out validationContextValidationErrors);

                // Check if there's any validation errors - Throw Validation Fault if there are!
                if (validationContextValidationErrors.Any())
                {
                    // All collected messages travel in one typed QuanebexValidationFault. The
                    // catch block below logs this fault too and rethrows it with its type intact,
                    // so service callers still receive the validation fault.
                    throw new FaultException<QuanebexValidationFault>(new QuanebexValidationFault { ValidationErrors = validationContextValidationErrors },
                        new FaultReason(Resources.QuanebexRecordHasValidationErrorsMessage));
                }

                // A fresh entity is filled instead of returning the caller's input, so the result
                // shows what the business object holds, such as its Id, not what was sent in.
                IQuanebexInventory returnDomainObject = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexInventory>();

                Logger.Debug(x => x.Message("Populating domain object from the ErtsInventory business object"));
                BusinessObjectModelMapper.PopulateDomainObjectFromErtsInventory(returnDomainObject, newErtsInventory, m_LookupService);

                // Map back the subordinate records
                var subordinateRecords = new List<IQuanebexInventory>();

                // Only the direct children of the new record are mapped here, with no recursion.
                // Grandchildren therefore do not appear in the returned SubordinateRecords, unlike
                // the read paths, which use MapSubordinateRecords.
                foreach (ErtsInventory ertsInventory in ((ErtsInventoryDataRow) newErtsInventory).ChildErtsInventories)
                {
                    Logger.Debug(x => x.Message("Populating subordinate record [{0}] domain object",
                        ertsInventory.AirWaybillHouse));
                    IQuanebexInventory subordinateRecord = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexInventory>();
                    BusinessObjectModelMapper.PopulateDomainObjectFromErtsInventory(subordinateRecord, ertsInventory, m_LookupService);
                    subordinateRecords.Add(subordinateRecord);                        
                }

                // Set sub ordinate records
                returnDomainObject.SubordinateRecords = subordinateRecords;

                Logger.Debug(x => x.Message("Returning IQuanebexInventory populated from created ErtsInventory record ID [{0}]", returnDomainObject.Id));
                return returnDomainObject;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred").Exception(ex));
                // A bare throw keeps the original stack trace and exception type for the caller.
                throw;
            }
        }

        /// <summary>
        /// Gets the Quanebex Inventory by natural key.
        /// </summary>
        /// <param name="shedCode">The shed code.</param>
        /// <param name="location">The location.</param>
        /// <param name="prefix">The prefix.</param>
        /// <param name="master">The master.</param>
        /// <param name="house">The house.</param>
        /// <param name="splitReference">The split reference.</param>
        public IQuanebexInventory GetQuanebexInventoryByNaturalKey(string shedCode, string location, string prefix, string master, string house, string splitReference)
        {
            try
            {
                // House and split reference may be null and are logged as empty text. The other
                // key parts are logged as given.
                Logger.Debug(x => x.Message("Looking up ErtsInventory: Shed [{0}], Location [{1}], Prefix [{2}], Master [{3}], House [{4}], Split [{5}]",
                    shedCode, location, prefix, master, house ?? string.Empty, splitReference ?? string.Empty));
                // A new persistence manager is created on each call, and DataSourceOnly makes the
                // query bypass any cached entities.
                PersistenceManager persistenceManager = new PersistenceManagerFactory().CreateTransactionAwarePersistenceManager();
                // Force to go to Source
                ErtsInventory returnedErtsInventory =
                    persistenceManager.GetEntity<ErtsInventory>(
                        ErtsInventoryQueries.GetErtsInventory(shedCode, location, prefix, master, house, splitReference),
                        QueryStrategy.DataSourceOnly);

                // Both a CLR null and the persistence framework's null entity mean no match.
                // Either way the caller gets null, not an empty domain object.
                if (returnedErtsInventory == null || returnedErtsInventory.IsNullEntity)
                {
                    Logger.Debug(x => x.Message("No matching record found - returning null"));
                    return null;
                }


                IQuanebexInventory returnDomainObject = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexInventory>();

                Logger.Debug(x => x.Message("Populating domain object from the ErtsInventory business object"));
                BusinessObjectModelMapper.PopulateDomainObjectFromErtsInventory(returnDomainObject, returnedErtsInventory, m_LookupService);

                // The parent check reads ParentQuanebexInventoryId from the domain object, so this
                // call must come after the populate call above.
                MapQuanebexInventoryParentRecord(returnDomainObject, returnedErtsInventory);

                // Children are appended to the SubordinateRecords collection already on the new
                // entity, and the walk descends through every level.
                MapSubordinateRecords(returnDomainObject, returnedErtsInventory);

                return returnDomainObject;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Only one level is mapped: the parent gets its own fields, but not its parent or its
        /// subordinates. With no ParentQuanebexInventoryId, Parent is left unset.
        /// </summary>
        private void MapQuanebexInventoryParentRecord(IQuanebexInventory domainQuanebexInventory, ErtsInventory ertsInventory)
        {
            if (!domainQuanebexInventory.ParentQuanebexInventoryId.HasValue) return;

            var parentQuanebexInventory = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexInventory>();
            Logger.Debug(x => x.Message("Populating parent domain object from the parent ErtsInventory business object"));
            BusinessObjectModelMapper.PopulateDomainObjectFromErtsInventory(parentQuanebexInventory, ((ErtsInventoryDataRow) ertsInventory).ParentErtsInventory, m_LookupService);
            domainQuanebexInventory.Parent = parentQuanebexInventory;
        }

        /// <summary>
        /// The split reference is passed as null, so the query looks up the consignment-level
        /// record for these five key parts. Its mapped subordinates are what the method returns.
        /// </summary>
        public IEnumerable<IQuanebexInventory> GetSplitRecordsForConsignment(string shedCode, string location, string prefix, string master, string house)
        {
            try
            {
                Logger.Debug(x => x.Message("Looking up ErtsInventory: Shed [{0}], Location [{1}], Prefix [{2}], Master [{3}], House [{4}]",
                    shedCode, location, prefix, master, house ?? string.Empty));
                PersistenceManager persistenceManager = new PersistenceManagerFactory().CreateTransactionAwarePersistenceManager();
                // Force to go to Source
                ErtsInventory returnedErtsInventory =
                    persistenceManager.GetEntity<ErtsInventory>(
                        ErtsInventoryQueries.GetErtsInventory(shedCode, location, prefix, master, house, null),
                        QueryStrategy.DataSourceOnly);

                if (returnedErtsInventory == null || returnedErtsInventory.IsNullEntity)
                {
                    Logger.Debug(x => x.Message("No matching record found - returning null"));
                    // No match yields null rather than an empty sequence, so callers must check
                    // for null before enumerating.
                    return null;
                }

                var returnDomainObject = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexInventory>();

                Logger.Debug(x => x.Message("Populating domain object from the ErtsInventory business object"));
                BusinessObjectModelMapper.PopulateDomainObjectFromErtsInventory(returnDomainObject, returnedErtsInventory, m_LookupService);

                MapSubordinateRecords(returnDomainObject, returnedErtsInventory);

                // Only the direct children are in this sequence. Deeper levels hang off each
                // child's own SubordinateRecords.
                return returnDomainObject.SubordinateRecords;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// The walk is recursive and depth-first. Each child is added to its parent's collection,
        /// and then its own children are mapped. For example, record A with children B and C, where
        /// B has child D, gives A.SubordinateRecords = [B, C] and B.SubordinateRecords = [D].
        /// </summary>
        private void MapSubordinateRecords(IQuanebexInventory domainQuanebexInventory, ErtsInventory ertsInventory)
        {
            foreach (ErtsInventory childErtsInventory in ((ErtsInventoryDataRow) ertsInventory).ChildErtsInventories)
            {
                var subordinateQuanebex = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexInventory>();
                BusinessObjectModelMapper.PopulateDomainObjectFromErtsInventory(subordinateQuanebex, childErtsInventory, m_LookupService);
                domainQuanebexInventory.SubordinateRecords.Add(subordinateQuanebex);
                MapSubordinateRecords(subordinateQuanebex, childErtsInventory);
            }
        }
    }
}
