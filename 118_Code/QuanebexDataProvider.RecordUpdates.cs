namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.ServiceModel;
    using System.Transactions;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.DataProvider.Contracts;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    using Omu.ValueInjecter;

    /// <summary>
    /// Data provider for QUANEBEX
    /// </summary>
    public partial class QuanebexDataProvider : IQuanebexDataProviderDevForce
    {
        /// <summary>
        /// Maps a consignment domain object into an ERTS Inventory record
        /// </summary>
        /// <param name="ertsInventoryRecord">
        /// The ERTS inventory record.
        /// </param>
        /// <param name="domainObject">
        /// The domain object containing values to map from
        /// </param>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "CYRETIX.Sequoia.Common.Domain.Entities.QuanebexInventory.#Destination", Justification = "Reviewed. Suppression is OK here."), SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Reviewed. Suppression is OK here.")]
        private void UpdateErtsInventoryRecordFromDomainObject(ErtsInventory ertsInventoryRecord, IQuanebexInventory domainObject)
        {
            Logger.Debug(x => x.Message("Mapping property values for ID [{0}] [{1}-{2} {3} {4}]", domainObject.Id, domainObject.AirWaybillPrefix, domainObject.AirWaybillMaster, domainObject.AirWaybillHouse ?? string.Empty, domainObject.AirWaybillSplitReference ?? string.Empty));

            try
            {
                ertsInventoryRecord.ConsignmentCategory = this.GetConsignmentCategoryFromId(ertsInventoryRecord.PersistenceManager, domainObject.ConsignmentCategoryId);
                ertsInventoryRecord.InjectFrom(domainObject);

                ertsInventoryRecord.ParentErtsInventoryID = domainObject.ParentQuanebexInventoryId;

                ertsInventoryRecord.OriginUnLocation = this.GetUnlocationFromId(ertsInventoryRecord.PersistenceManager, domainObject.OriginLocationId);
                ertsInventoryRecord.DestinationUnLocation = this.GetUnlocationFromId(ertsInventoryRecord.PersistenceManager, domainObject.DestinationLocationId);
                ertsInventoryRecord.Badge = this.GetBadgeFromId(ertsInventoryRecord.PersistenceManager, domainObject.BadgeId);
                ertsInventoryRecord.SdcCode = this.GetSdcFromId(ertsInventoryRecord.PersistenceManager, domainObject.SdcCodeId);
                ertsInventoryRecord.AirCarrier = this.GetCarrierFromId(ertsInventoryRecord.PersistenceManager, domainObject.CarrierId);
                ertsInventoryRecord.Agent = this.GetAgentFromId(ertsInventoryRecord.PersistenceManager, domainObject.NominatedAgentId);

                // If there is a nominated agent, we need to set the date
                if (ertsInventoryRecord.Agent != null && !ertsInventoryRecord.Agent.IsNullEntity)
                {
                    ertsInventoryRecord.NominatedAgentSet = DateTime.Now;
                }

                ertsInventoryRecord.CustomsStatus = this.GetCustomsStatusFromId(ertsInventoryRecord.PersistenceManager, domainObject.CustomsStatusId);
                ertsInventoryRecord.ErtsInventoryStatus = this.GetErtsInventoryStatusFromId(ertsInventoryRecord.PersistenceManager, domainObject.QuanebexInventoryStatusId);
                ertsInventoryRecord.ConsignmentState = this.GetConsignmentStateFromId(ertsInventoryRecord.PersistenceManager, domainObject.ConsignmentStateId);
                ertsInventoryRecord.PreviousShed = this.GetShedFromId(ertsInventoryRecord.PersistenceManager, domainObject.PreviousShed);
                ertsInventoryRecord.ModifiedOn = DateTime.Now;
                ertsInventoryRecord.MovementReferenceNumber = domainObject.MovementReferenceNumber;
                ertsInventoryRecord.ExternalReference = domainObject.ExternalReference;
                ertsInventoryRecord.DataModified = domainObject.DataModified;
            }
            catch (Exception)
            {
                Logger.Error(x => x.Message("Failed to map property values for ID [{0}]", domainObject.Id));
                throw;
            }

            if (domainObject.IsRecordDeleted)
            {
                this.SoftDeleteErtsInventoryRecord(ertsInventoryRecord);
            }

            // Do same for subordinate records
            foreach (IQuanebexInventory subordinateRecord in domainObject.SubordinateRecords)
            {
                var subordinateInventoryId = subordinateRecord.Id;
                Logger.Debug(x => x.Message("Looking for subordinate QUANEBEX record with ID [{0}]", subordinateInventoryId));

                var subordinateErtsInventoryRecord = (from c in ertsInventoryRecord.ChildErtsInventories where c.ErtsInventoryID == subordinateInventoryId select c).DefaultIfEmpty().FirstOrDefault();

                if (subordinateErtsInventoryRecord == null)
                {
                    Logger.Debug(x => x.Message("Creating new subordinate QUANEBEX record for parent ID [{0}]", ertsInventoryRecord.ErtsInventoryID));
                    subordinateErtsInventoryRecord = ertsInventoryRecord.AddSubordinate()[0];
                }

                this.UpdateErtsInventoryRecordFromDomainObject(subordinateErtsInventoryRecord, subordinateRecord);
            }
        }

        /// <summary>
        /// Gets the shed record for the specified ID
        /// </summary>
        /// <param name="persistenceManager">Persistence Manager to use</param>
        /// <param name="previousShed">Shed ID to get</param>
        /// <returns>Shed entity</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "CYRETIX.Sequoia.Common.Domain.Entities.QuanebexInventory.#PreviousShed", Justification = "Reviewed. Suppression is OK here.")]
        private BusinessObjectModel.Shed GetShedFromId(PersistenceManager persistenceManager, IShedLookup previousShed)
        {
            if (previousShed == null)
            {
                return persistenceManager.GetNullEntity<BusinessObjectModel.Shed>();
            }

            var queryForShedRecord = new RdbQuery(typeof(BusinessObjectModel.Shed), BusinessObjectModel.ShedDataRow.ShedIDEntityColumn, EntityQueryOp.EQ, previousShed.Id);

            return this.GetBusinessObject<BusinessObjectModel.Shed>(persistenceManager, queryForShedRecord);
        }

        /// <summary>
        /// Gets the UNLocation record for the specified UnLocation ID
        /// </summary>
        /// <param name="manager">Persistence manager to use</param>
        /// <param name="id">UnLocation ID</param>
        /// <returns>UnLocation entity</returns>
        private UnLocation GetUnlocationFromId(PersistenceManager manager, Guid? id)
        {
            if (id == null || id == Guid.Empty)
            {
                return manager.GetNullEntity<UnLocation>();
            }

            var queryForUnLocationRecord = new RdbQuery(typeof(UnLocation), UnLocationDataRow.UnLocationIDEntityColumn, EntityQueryOp.EQ, id);

            return this.GetBusinessObject<UnLocation>(manager, queryForUnLocationRecord);
        }

        /// <summary>
        /// Gets the Badge record for the specified Badge ID
        /// </summary>
        /// <param name="manager">Persistence manager to use</param>
        /// <param name="id">Badge ID to get</param>
        /// <returns>Badge entity</returns>
        private Badge GetBadgeFromId(PersistenceManager manager, Guid? id)
        {
            if (id == null || id == Guid.Empty)
            {
                return manager.GetNullEntity<Badge>();
            }

            var queryForBadgeRecord = new RdbQuery(typeof(Badge), BadgeDataRow.BadgeIDEntityColumn, EntityQueryOp.EQ, id);

            return this.GetBusinessObject<Badge>(manager, queryForBadgeRecord);
        }

        /// <summary>
        /// Gets the SdcCode record for the specified SdcCode ID
        /// </summary>
        /// <param name="manager">Persistence manager to use</param>
        /// <param name="id">SdcCode ID to get</param>
        /// <returns>SdcCode entity</returns>
        private SdcCode GetSdcFromId(PersistenceManager manager, Guid? id)
        {
            if (id == null || id == Guid.Empty)
            {
                return manager.GetNullEntity<SdcCode>();
            }

            var queryForSdcCodeRecord = new RdbQuery(typeof(SdcCode), SdcCodeDataRow.SdcCodeIDEntityColumn, EntityQueryOp.EQ, id);

            return this.GetBusinessObject<SdcCode>(manager, queryForSdcCodeRecord);
        }

        /// <summary>
        /// Gets the AirCarrier record for the specified AirCarrier ID
        /// </summary>
        /// <param name="manager">Persistence manager to use</param>
        /// <param name="id">AirCarrier ID to get</param>
        /// <returns>AirCarrier entity</returns>
        private AirCarrier GetCarrierFromId(PersistenceManager manager, Guid? id)
        {
            if (id == null || id == Guid.Empty)
            {
                return manager.GetNullEntity<AirCarrier>();
            }

            var queryForAirCarrierRecord = new RdbQuery(typeof(AirCarrier), AirCarrierDataRow.AirCarrierIDEntityColumn, EntityQueryOp.EQ, id);

            return this.GetBusinessObject<AirCarrier>(manager, queryForAirCarrierRecord);
        }

        /// <summary>
        /// Gets the Agent record for the specified Agent ID
        /// </summary>
        /// <param name="manager">Persistence manager to use</param>
        /// <param name="id">Agent ID to get</param>
        /// <returns>Agent entity</returns>
        private Agent GetAgentFromId(PersistenceManager manager, Guid? id)
        {
            if (id == null || id == Guid.Empty)
            {
                return manager.GetNullEntity<Agent>();
            }

            var queryForAgentRecord = new RdbQuery(typeof(Agent), AgentDataRow.AgentIDEntityColumn, EntityQueryOp.EQ, id);

            return this.GetBusinessObject<Agent>(manager, queryForAgentRecord);
        }

        /// <summary>
        /// Gets the Custom Status record for the specified Custom Status ID
        /// </summary>
        /// <param name="manager">Persistence manager to use</param>
        /// <param name="id">Custom Status ID to get</param>
        /// <returns>Custom Status entity</returns>
        private CustomsStatus GetCustomsStatusFromId(PersistenceManager manager, Guid? id)
        {
            if (id == null || id == Guid.Empty)
            {
                return manager.GetNullEntity<CustomsStatus>();
            }

            var queryForCustomStatusRecord = new RdbQuery(typeof(CustomsStatus), CustomsStatusDataRow.CustomsStatusIDEntityColumn, EntityQueryOp.EQ, id);

            return this.GetBusinessObject<CustomsStatus>(manager, queryForCustomStatusRecord);
        }

        /// <summary>
        /// Gets the Status record for the specified Ertsinventory Status ID
        /// </summary>
        /// <param name="manager">Persistence manager to use</param>
        /// <param name="id">Ertsinventory Status ID to get</param>
        /// <returns>Ertsinventory Status entity</returns>
        private BusinessObjectModel.ErtsInventoryStatus GetErtsInventoryStatusFromId(PersistenceManager manager, Guid? id)
        {
            if (id == null || id == Guid.Empty)
            {
                return manager.GetNullEntity<BusinessObjectModel.ErtsInventoryStatus>();
            }

            var queryForErtsInventoryStatusRecord = new RdbQuery(typeof(BusinessObjectModel.ErtsInventoryStatus), BusinessObjectModel.ErtsInventoryStatusDataRow.ErtsInventoryStatusIDEntityColumn, EntityQueryOp.EQ, id);

            return this.GetBusinessObject<BusinessObjectModel.ErtsInventoryStatus>(manager, queryForErtsInventoryStatusRecord);
        }

        /// <summary>
        /// Gets the Consignment Category record for the specified Consignment Category ID
        /// </summary>
        /// <param name="manager">Persistence manager to use</param>
        /// <param name="id">Consignment Category ID to get</param>
        /// <returns>Consignment Category entity</returns>
        private BusinessObjectModel.ConsignmentCategory GetConsignmentCategoryFromId(PersistenceManager manager, Guid? id)
        {
            if (id == null || id == Guid.Empty)
            {
                return manager.GetNullEntity<BusinessObjectModel.ConsignmentCategory>();
            }

            var queryForConsignmentCategoryRecord = new RdbQuery(typeof(BusinessObjectModel.ConsignmentCategory), BusinessObjectModel.ConsignmentCategoryDataRow.ConsignmentCategoryIDEntityColumn, EntityQueryOp.EQ, id);

            return this.GetBusinessObject<BusinessObjectModel.ConsignmentCategory>(manager, queryForConsignmentCategoryRecord);
        }

        /// <summary>
        /// Gets the Consignment State record for the specified Consignment State ID
        /// </summary>
        /// <param name="manager">Persistence manager to use</param>
        /// <param name="id">Consignment State ID to get</param>
        /// <returns>Consignment State entity</returns>
        private ConsignmentState GetConsignmentStateFromId(PersistenceManager manager, Guid? id)
        {
            if (id == null || id == Guid.Empty)
            {
                return manager.GetNullEntity<ConsignmentState>();
            }

            var queryForConsignmentStateRecord = new RdbQuery(typeof(ConsignmentState), ConsignmentStateDataRow.ConsignmentStateIDEntityColumn, EntityQueryOp.EQ, id);

            return this.GetBusinessObject<ConsignmentState>(manager, queryForConsignmentStateRecord);
        }

        /// <summary>
        /// Gets a discrete business object using the specified persistence manager and query.
        /// </summary>
        /// <typeparam name="T">Type of object to get</typeparam>
        /// <param name="manager">Persistence Manager to use</param>
        /// <param name="queryToFindBusinessObject">Query that locates a discrete entity</param>
        /// <returns>Retrieved entity</returns>
        private T GetBusinessObject<T>(PersistenceManager manager, RdbQuery queryToFindBusinessObject) where T : CYRETIXBusinessObject
        {
            var foundEntities = manager.GetEntities<T>(queryToFindBusinessObject);

            if (foundEntities.Count != 1)
            {
                Logger.Error(x => x.Message("Unable to find [{0}]", typeof(T)));
                throw new InvalidOperationException(string.Format("Unable to find discrete [{0}]", typeof(T)));
            }

            return foundEntities[0];
        }

        /// <summary>
        /// Receives goods from a domain object into an QUANEBEX inventory record
        /// </summary>
        /// <param name="domainObject">The domain object</param>
        /// <param name="quanebexInventoryRecord">The QUANEBEX inventory record</param>
        private void ReveiveGoodsFromDomainObjectFromQuanebexInventoryRecord(IQuanebexInventory domainObject, QuanebexInventory quanebexInventoryRecord)
        {
        }
    }
}
