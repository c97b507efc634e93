/*
 * Loads declaration records through a persistence manager and turns them into domain objects built
 * by the injected entities provider. Each public method follows the same path. It logs the
 * request, gets a persistence manager, runs a retrieval helper and returns null when nothing
 * usable comes back; otherwise it creates the domain object and fills it. Any exception is logged
 * at error level and rethrown with a bare throw, so callers see the original exception and stack
 * trace. No state is shared between calls apart from the injected collaborators and the logger.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    using Client.Service.Contracts.Lookup;

    /// <summary>
    /// Data provider to handle Declaration data retrieval
    /// </summary>
    public partial class DeclarationDataProvider : IDeclarationDataProviderDevForce
    {
        /// <summary>
        /// The logger is named after the declaring type, resolved by reflection once per provider
        /// instance.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
      
        /// <summary>
        /// Both collaborators are kept for the provider's lifetime; the entities provider creates
        /// every domain object these methods return.
        /// </summary>
        public DeclarationDataProvider(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService= lookupService;
        }

        /// <summary>
        /// Returns null when the query yields no row or a null entity; otherwise the result carries
        /// only the declaration id and trader reference.
        /// </summary>
        public IQuanebexRelatedDeclaration GetQuanebexRelatedDeclaration(IQuanebexInventory quanebexInventory)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Request to Get Quanebex RelatedDeclaration with primary key [{0}] received", quanebexInventory.Id));

                var persistenceManager = GetPersistenceManager();

                m_Logger.Debug(_ => _.Message("About to query and fetch quanebex related declaration with ID [{0}]", quanebexInventory.Id));

                QuanebexRelatedDeclaration dataRowQuanebexRelatedDeclaration = QueryAndFetchQuanebexRelatedDeclaration(quanebexInventory, persistenceManager);       

                // The persistence layer can return a null-entity object instead of null, so both
                // are tested before any column is read.
                if (dataRowQuanebexRelatedDeclaration == null || dataRowQuanebexRelatedDeclaration.IsNullEntity)
                {
                    m_Logger.Debug(x => x.Message("No active agentInventory declaration exist for quanebex Inventory id : {0}", quanebexInventory.Id));
                    return null;
                }
                m_Logger.Debug("Map retrieved result to domain object");
                // Only two values are copied here, with no property injection, so any other
                // members keep the defaults the provider gives a new entity.
                var obj = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexRelatedDeclaration>();
                obj.Id = dataRowQuanebexRelatedDeclaration.DeclarationId;
                obj.TraderReference = dataRowQuanebexRelatedDeclaration.TraderReference;

                return obj;


            }
            catch (Exception exception)
            {
                m_Logger.Error(_ => _.Message("Error while getting quanebex related declaration entity").Exception(exception));
                throw;
            }
        }
        /// <summary>
        /// getSubordinateRecords is passed through unchanged to the item mapping step, which
        /// decides how much related data to fill in.
        /// </summary>
        public IDeclarationItem GetDeclarationItem(Guid declarationItemId,bool getSubordinateRecords)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Request to Get Declaration Item for [{0}]", declarationItemId));

                var persistenceManager = GetPersistenceManager();
                Item item = RetrieveItemByItemId(declarationItemId, persistenceManager);

                if (item == null || item.IsNullEntity)
                {
                    return null;
                }
                m_Logger.Debug(x => x.Message("Map item to domain object"));

                var obj = m_DomainEntitiesProvider.CreateSequoiaEntity<IDeclarationItem>();
                // Injection copies matching properties from the row first, so the explicit mapping
                // that follows can add to or overwrite those values.
                obj.InjectFrom(item);

                MapDeclarationItems(item, obj, getSubordinateRecords);
                return obj;
            }
            catch (Exception exception)
            {
                m_Logger.Error(_ => _.Message("Error while getting declaration item entity").Exception(exception));
                throw;
            }
        }
        /// <summary>
        /// Builds the header from the Declaration row, its SadHeader child and the value build-up
        /// mapping, in that order.
        /// </summary>
        public IDeclarationHeader GetSadHeaderByDeclarationId(Guid declarationId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Request to Get Declaration for [{0}]", declarationId));

                var persistenceManager = GetPersistenceManager();
                Declaration declaration = RetrieveDeclarationById(declarationId, persistenceManager);

                if (declaration == null || declaration.IsNullEntity)
                {
                    return null;
                }
                m_Logger.Debug(x => x.Message("Map declaration to domain object"));
                var obj = m_DomainEntitiesProvider.CreateSequoiaEntity<IDeclarationHeader>();
                // Injection copies only the properties whose names match; the next two assignments
                // cover the values whose names differ between the row and the domain object.
                obj.InjectFrom(declaration);
                obj.DeclarationTypeId = declaration.DeclarationTypeID;
                // The tax point date takes the declaration's acceptance time; both are nullable on
                // the row, so a declaration with no acceptance time leaves it empty.
                obj.TaxPointDate = declaration.AcceptanceTime;
                // Reading SadHeader follows the child relation using the persistence manager's
                // default query strategy; the result goes to both mapping steps as it is.
                var sadHeaderDataRow = declaration.SadHeader;
                MapSadHeaderInformation(obj, sadHeaderDataRow);
               
                MapValueBuildUp(obj, sadHeaderDataRow);
                return obj;
              }
            catch (Exception exception)
            {
                m_Logger.Error(_ => _.Message("Error while getting Sadheader entity").Exception(exception));
                throw;
            }
        }
        #region
        /// <summary>
        /// Uses the same item lookup and null handling as GetDeclarationItem, but shapes the result
        /// through the item-response mapping instead.
        /// </summary>
        public IItemResponse GetItemResponse(Guid declarationItemId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Request to Get Declaration Item for [{0}]", declarationItemId));

                var persistenceManager = GetPersistenceManager();
                Item item = RetrieveItemByItemId(declarationItemId, persistenceManager);

                if (item == null || item.IsNullEntity)
                {
                    return null;
                }
                return MapItemResponse(item);
            }
            catch (Exception exception)
            {
                m_Logger.Error(_ => _.Message("Error while getting Item response entity").Exception(exception));
                throw;
            }

        }

        public IDeclarationParty GetConsigneeParty(Guid declarationId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Request to Get Declaration for [{0}]", declarationId));

                var persistenceManager = GetPersistenceManager();

                // The consignee party type row is resolved with the same persistence manager that
                // then looks up the declaration's party of that type.
                return this.GetDeclarationParty(declarationId, PartyTypeDataRow.Consignee(persistenceManager),
                                               persistenceManager);

            }
            catch (Exception exception)
            {
                m_Logger.Error(_ => _.Message("Error while getting Consignee entity").Exception(exception));
                throw;
            }
        }
        #endregion
    }
}
