/*
 * Deletes a stock removal by returning its stock to the stock item as a positive stock adjustment.
 * The removal is first loaded and rejected with a fault if its state is outside the allowed set or
 * if it is linked to a declaration. Then its state is reset to NotProcessed, the stock item is
 * read, and the remaining quantity, value and masses are added to the removed ones. Finally a
 * stock record event carrying those totals is built and passed to a stock item adjustment logic
 * resolved from the Unity container. The user service client is created on first use and then
 * reused by this instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers;
using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProvider.Contracts.ExtensionMethods;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    /// <summary>
    /// Contains logic for manipulating Stock Removals in the Customs Warehousing Service
    /// </summary>
    public class RemovalDeletionLogic : IRemovalDeletionLogic
    {
        private readonly ICustomsWarehousingDataProvider m_CustomsWarehousingDataProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ISequoiaEntityLookupServerService m_LookupServerService;
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Cached user service client; it starts null and is filled by the UserServiceClient
        /// property.
        /// </summary>
        private IUserServiceClient m_UserServiceClient;

        /// <summary>
        /// Creates the client through the factory on first access and returns the same instance
        /// afterwards.
        /// </summary>
        private IUserServiceClient UserServiceClient
        {
            get { return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
        }

        /// <summary>
        /// One logger is shared by all instances, named after the declaring type of the running
        /// method, which is this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Initializes a new instance of the RemovalDeletionLogic class
        /// </summary>
        public RemovalDeletionLogic(ICustomsWarehousingDataProvider customsWarehousingDataProvider, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, ISequoiaEntityLookupServerService lookupServerService,IUnityContainer unityContainer)
        {
            m_CustomsWarehousingDataProvider = customsWarehousingDataProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_LookupServerService = lookupServerService;
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// Deletes a removal.
        /// </summary>
        /// <param name="recordToDelete"> </param>
        /// <param name="userId"> </param>
        public void DeleteRemoval(IEntityIdentifier recordToDelete, Guid userId)
        {
            Logger.Debug(x => x.Message("clearing removal state for removal [{0}]", recordToDelete.Id));
            // Validation runs before any state change, so a removal that cannot be deleted is left
            // untouched.
            var stockRemoval = GetStockRemovalForDeletion(recordToDelete.Id);
            // Clear stock removal state to allow alteration
            m_CustomsWarehousingDataProvider.SetRemovalState(new List<Guid> { stockRemoval.StockRemovalId }, StockRemovalState.NotProcessed);
            Logger.Debug(x => x.Message("Getting stock item [{0}]", stockRemoval.StockItemId));
            // The stock item is read after the state reset, and its remaining figures are the base
            // for the adjustment.
            var stockItemData = m_CustomsWarehousingDataProvider.GetStockItemById(stockRemoval.StockItemId);
            Logger.Debug(x => x.Message("Adjusting stock item [{0}] to incorporate stock from removal", stockRemoval.StockItemId));

            // The adjustment holds stock item remaining plus removal amounts, not the removal
            // amounts alone.
            var adjustmentData = BuildAdjustmentData(stockRemoval, stockItemData);
            Logger.Debug(x => x.Message("Creating new stock adjustment"));
            // Create a StockItemAdjustment record to record the effect of the removal.

            CreateStockAdjustment(adjustmentData, stockRemoval, stockItemData, userId);
        }

        /// <summary>
        /// Adds each removal figure to the stock item's remaining figure. For masses, null counts
        /// as absent: if both are null the result stays null, if one is null the other is used, and
        /// otherwise they are summed.
        /// </summary>
        private AdjustmentData BuildAdjustmentData(IStockRemovalData stockRemoval, IStockRecordItemData stockItemData)
        {
            var adjustmentData = new AdjustmentData();
            // Stock adjustments should be a positive adjustment make them up
            adjustmentData.Quantity = stockItemData.QuantityRemaining + stockRemoval.RemovalQuantity;
            // Example: remaining quantity 40 and removal quantity 10 give an adjustment quantity
            // of 50, and value is summed the same way.
            adjustmentData.Value = stockItemData.ValueRemaining + stockRemoval.Value;
            if (stockItemData.ItemNetMassRemaining != null)
                adjustmentData.NetMass = stockItemData.ItemNetMassRemaining.Value;
            // Example: remaining net mass 20 and removal net mass 5 give 25; a null remaining mass
            // with a removal mass of 5 gives 5.
            if (stockRemoval.NetMass != null) 
                adjustmentData.NetMass = adjustmentData.NetMass == null ? stockRemoval.NetMass.Value : adjustmentData.NetMass.Value + stockRemoval.NetMass.Value;
            // Gross mass follows the same rule as net mass.
            adjustmentData.GrossMass = null;
            if (stockItemData.ItemGrossMassRemaining != null) 
                adjustmentData.GrossMass = stockItemData.ItemGrossMassRemaining.Value;
            if (stockRemoval.GrossMass != null) 
                adjustmentData.GrossMass = adjustmentData.GrossMass == null ? stockRemoval.GrossMass.Value : adjustmentData.GrossMass.Value + stockRemoval.GrossMass.Value;
            return adjustmentData;
        }

        /// <summary>
        /// Builds the stock record event that records the returned stock and hands it to the stock
        /// item adjustment logic.
        /// </summary>
        private void CreateStockAdjustment(AdjustmentData adjustmentData, IStockRemovalData stockRemoval, IStockRecordItemData stockItemData, Guid userId)
        {
            // The user's name is used both as the event creator and as an argument to the
            // adjustment call.
            var userInformation = UserServiceClient.GetUserInformationById(userId);

            var stockEvent = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockRecordEvent>();
            stockEvent.Id = CYRETIX.Common.GuidComb.NewComb();
            // The event type is a single lookup chosen by a fixed code, and currency is a lookup
            // by the stock item's currency id.
            stockEvent.StockRecordEventTypeLookup = m_LookupService.GetSingleLookup<IStockRecordEventTypeLookup>("Code = '{0}'", "SA");
            stockEvent.CpcCode = stockItemData.CustomsProcedureCode;
            stockEvent.CreatedBy = userInformation.UserName;
            stockEvent.Currency = m_LookupService.GetSingleLookup<ICurrencyLookup>("Id = '{0}'", stockItemData.CurrencyId);
            // Event time is taken from the local clock at the time of deletion.
            stockEvent.EventTime = DateTime.Now;
            stockEvent.GrossMass = adjustmentData.GrossMass;
            stockEvent.NetMass = adjustmentData.NetMass;
            stockEvent.Quantity = adjustmentData.Quantity;
            stockEvent.UnitPrice = stockItemData.UnitPrice;
            stockEvent.Value = adjustmentData.Value;
            // The owner is mapped to a DTO and then back to a domain entity, so the event gets its
            // own owner object built from the stock item's owner.
            stockEvent.Owner = StockPartyDtoMapper.ToDomain(stockItemData.Owner.ToDto(m_LookupServerService), m_DomainEntitiesProvider);
            // The note names the removal's stock reference number so that the adjustment can be
            // traced back to the deleted removal.
            stockEvent.Notes = string.Format("Stock Removal reference {0} deleted.", stockRemoval.StockReferenceNumber);

            // The adjustment logic is resolved from the container on each call, not injected
            // through the constructor.
            IStockItemAdjustmentLogic stockItemAdjustmentLogic = m_UnityContainer.Resolve<StockItemAdjustmentLogic>();
            // The stock item is identified by item number, and the user is given by both name and
            // id.
            stockItemAdjustmentLogic.CreateStockAdjustment(stockEvent, stockItemData.ItemNumber, userInformation.UserName, userId);
        }

         /// <summary>
        /// Validates the stock removal against state and declaration checks to ensure they can be deleted.
        /// </summary>
        /// <param name="stockRemovalId">The stock removal id.</param>
        /// <returns></returns>
        private IStockRemovalData GetStockRemovalForDeletion(Guid stockRemovalId)
        {
            // Loads the removal, which is then checked against two conditions that block deletion.
            var stockRemoval = m_CustomsWarehousingDataProvider.GetStockRemoval(stockRemovalId);

            // Throw a fault unless the stock removal state allows deletion.
            var validStatesToDelete = new[] { StockRemovalState.AwaitingExportDetails.ToId(), StockRemovalState.Finalised.ToId(), StockRemovalState.Processed.ToId(), StockRemovalState.NotProcessed.ToId(), StockRemovalState.Processing.ToId() };
            // RemovalState is held as an id and is compared against the ids of the five allowed
            // states; any other state raises the fault.
            if (!validStatesToDelete.Contains(stockRemoval.RemovalState))
            {
                // The fault carries the state id and removal id, and the message shows the state
                // converted back to its enum form.
                throw new FaultException<StockRemovalStatePreventingDeletingFault>(new StockRemovalStatePreventingDeletingFault { RemovalStateId = stockRemoval.RemovalState, StockRemovalId = stockRemovalId }, string.Format("Cannot delete Stock Removal [{0}] which is in Removal State [{1}]", stockRemovalId, stockRemoval.RemovalState.ToStockRemovalState()));
            }

            // Throw any fault if stock removal has an associated declaration
            if (stockRemoval.DeclarationId != null)
            {
                // A removal linked to a declaration cannot be deleted in any state, and this fault
                // carries only the removal id.
                throw new FaultException<StockRemovalAssociatedToOutOfWarehouseDeclarationPreventingDeletingFault>(new StockRemovalAssociatedToOutOfWarehouseDeclarationPreventingDeletingFault { StockRemovalId = stockRemovalId }, string.Format("Cannot delete Stock Removal [{0}] which is associated to declaration id [{1}]", stockRemovalId, stockRemoval.DeclarationId));
            }

            // Only a removal that passed both checks is returned to DeleteRemoval.
            return stockRemoval;
        }

        /// <summary>
        /// Holds the summed adjustment figures. All four are nullable, and mass values left unset
        /// stay null.
        /// </summary>
        private class AdjustmentData
        {
            public decimal? GrossMass { get; set; }
            public decimal? NetMass { get; set; }
            public decimal? Quantity { get; set; }
            public decimal? Value { get; set; }
        }
    }
}
