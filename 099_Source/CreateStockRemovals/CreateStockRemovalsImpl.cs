/*
 * Creates stock removals against warehouse stock items in two passes. The first pass reads each
 * requested item, rejects any removal larger than the item's remaining quantity, maps it to a
 * removal entity and validates it, collecting every validation message. Only if no message was
 * collected does the second pass insert each removal, update its parent item and reread both to
 * build the result. A request-level warehouse value is split evenly per piece across all removals.
 * Mass and value are apportioned from each item's remaining totals. The customer stock party is
 * cached on the instance, so later calls on the same instance reuse the first party resolved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CustomsWarehousing;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CreateStockRemovals
{
    internal class CreateStockRemovalsImpl
    {
        private readonly ICustomsWarehousingDataProvider m_DataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IUserServiceClient m_UserServiceClient;
        /// <summary>
        /// Set by GetStockParty on its first successful lookup. Once set, it is returned for any
        /// customer identifier for as long as this instance lives.
        /// </summary>
        private IStockParty m_RemovalCustomerStockParty;
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public CreateStockRemovalsImpl(ICustomsWarehousingDataProvider dataProvider,
            IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService,
            IUserServiceClient userServiceClient)
        {
            m_DataProvider = dataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_UserServiceClient = userServiceClient;
        }

        /// <summary>
        /// Returns one entry per requested removal, in request order, each holding the reread stock
        /// item and the reread removal. A quantity overrun throws at once. Validation failures
        /// throw only after every removal has been checked. In both cases no removal is inserted.
        /// </summary>
        internal IList<ICreatedStockRemoval> CreateStockRemovals(ICreateRemovals createRemovals, ICredential credential)
        {
            Logger.Debug(x => x.Message("About to build up Stock Removals"));
            // Splits the request's warehouse value evenly over all pieces being removed. For
            // example, 100 across removals of 3 and 5 pieces gives 12.5 per piece. If the
            // quantities sum to zero, the decimal division throws DivideByZeroException.
            var saleInWarehouseValuePerItem = createRemovals.WarehouseValue == null
                ? null
                : createRemovals.WarehouseValue/createRemovals.RemovalsToCreate.Sum(x => x.QuantityToRemove);

            Logger.Debug(x=> x.Message(string.Format("Calculated Sale In Warehouse value as [{0}]", saleInWarehouseValuePerItem)));

            var validationErrorsToReturn = new List<string>();
            var createdStockRemovals = new List<ICreatedStockRemoval>();
            // Each validated removal is paired with the item data it was mapped from, so the
            // insert and the parent update use that same snapshot.
            var removalsToPersist = new List<Tuple<IStockRemoval, IStockRecordItemData>>();

            foreach (var createRemoval in createRemovals.RemovalsToCreate)
            {
                Logger.Debug(
                    x =>
                        x.Message(string.Format(
                            "Processing removal for StockItem: [{0}] for {1} pieces",
                            createRemoval.StockItemNumber,
                            createRemoval.QuantityToRemove)));

                var stockItemData = m_DataProvider.GetStockItemByStockNumber(createRemoval.StockItemNumber);

                // Compares this one removal with the item's remaining quantity as read now.
                // Removals of the same item within one request are not summed here.
                if (stockItemData.QuantityRemaining < createRemoval.QuantityToRemove)
                {
                    // For StockNumber 12 and ItemNumber 345 this builds "W12-L00000345".
                    var lotNumber = string.Format("W{0}-", stockItemData.StockNumber) +
                                    string.Format("L{0}", stockItemData.ItemNumber.ToString().PadLeft(8, '0'));
                    throw new System.ServiceModel.FaultException<StockItemRemovalQuantityExceededFaultException>(
                        new StockItemRemovalQuantityExceededFaultException {StockLotNumber = lotNumber},
                        "Quantity to remove exceeds the remaining quantity for the StockItem");
                }

                //Perform mapping
                var removalToCreate = MapStockRemovalData(createRemovals, credential, createRemoval, stockItemData,
                    saleInWarehouseValuePerItem);

                //Perform validation on removal
                var validationErrors = GetValidationErrorsAssociatedToStockRemoval(removalToCreate,
                    stockItemData.ItemNumber.ToString());

                // Errors are gathered from every removal so the caller gets them all in one fault.
                if (validationErrors.Any())
                {
                    validationErrorsToReturn.AddRange(validationErrors);
                    Logger.Info(
                        x =>
                            x.Message(
                                "The removal contained Validation error(s). The process will continue to gather validation errors on other removals, however no data will be inserted into the database."));
                }
                else if (!validationErrorsToReturn.Any())
                {
                    removalsToPersist.Add(Tuple.Create(removalToCreate, stockItemData));
                }
            }

            // Every message gathered above goes into a single fault, and nothing has been written
            // at this point.
            if (validationErrorsToReturn.Any())
            {
                throw new System.ServiceModel.FaultException<StockRemovalValidationFault>(
                    new StockRemovalValidationFault {ValidationErrors = validationErrorsToReturn},
                    "Validation errors occured against the removals to create");
            }

            // Each queued removal is inserted and its parent item updated in turn, in request
            // order.
            foreach (var removalToPersist in removalsToPersist)
            {
                var stockRemovalData = CreateStockRemoval(removalToPersist.Item1, removalToPersist.Item2, credential);
                var updatedStockItem = UpdateParentStockItem(removalToPersist.Item2, stockRemovalData);

                Logger.Debug(
                    x =>
                        x.Message(string.Format(
                            "Mapping Removal: [{0}] and stock item: [{1}] to domain objects to add to return object.",
                            createRemovals.RemovalReference, updatedStockItem.ItemNumber)));

                createdStockRemovals.Add(new CreatedStockRemoval
                {
                    StockRecordItem = updatedStockItem.ToDomain(m_DomainEntitiesProvider, m_LookupService,
                        m_UserServiceClient),
                    StockRemoval = stockRemovalData.ToDomain(m_DomainEntitiesProvider, m_LookupService)
                });
            }

            return createdStockRemovals;
        }

        /// <summary>
        /// Converts the removal to its data form using the item snapshot and the credential,
        /// inserts it, then rereads it by StockRemovalId so the caller gets the stored row.
        /// </summary>
        private IStockRemovalData CreateStockRemoval(IStockRemoval removalToCreate, IStockRecordItemData stockRecordItemData,
            ICredential credential)
        {
            var stockRemovalData = removalToCreate.ToData(stockRecordItemData, credential, m_LookupService);
            Logger.Info(x => x.Message("About to invoke data provider to CreateStockRemoval"));
            m_DataProvider.CreateStockRemoval(stockRemovalData);
            Logger.Debug(
                x => x.Message("Removal inserted. Now invoking data provider to retrieve the stock removal."));
            return m_DataProvider.GetStockRemoval(stockRemovalData.StockRemovalId);
        }

        /// <summary>
        /// StockItemUpdater applies the removal to the parent item. The item is then reread using
        /// its ItemNumber, so the returned data reflects the update.
        /// </summary>
        private IStockRecordItemData UpdateParentStockItem(IStockRecordItemData stockItemData,
            IStockRemovalData createdRemovalData)
        {
            new StockItemUpdater(m_DataProvider).UpdateParentStockItemAfterRemovalCreated(stockItemData,
                createdRemovalData);

            Logger.Debug(
                x =>
                    x.Message(string.Format(
                        "Invoking data provider to retrieve the updated stock item with item number: [{0}]",
                        stockItemData.ItemNumber)));
            return m_DataProvider.GetStockItemByStockNumber(stockItemData.ItemNumber);
        }

        /// <summary>
        /// Validates at Error level in commit mode. Each message is prefixed with the item number
        /// padded to eight digits, so item 345 gives "L00000345: &lt;message&gt;". An empty list
        /// means the removal passed.
        /// </summary>
        private IList<string> GetValidationErrorsAssociatedToStockRemoval(IStockRemoval removalToCreate, string stockItemNumber)
        {
            Logger.Debug(x => x.Message("Performing Validation on the created removal prior to inserting to database"));

            //Create Validation Context to perform validation
            IValidationContext validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            var validationErrors = removalToCreate.Validate(validationContext).ToArray();
            var validationErrorsToReturn = new List<string>();

            if (validationErrors.Any())
            {
                validationErrorsToReturn.AddRange(
                    validationErrors.Select(
                        x => string.Format("L{0}: {1}", stockItemNumber.PadLeft(8, '0'), x.ErrorMessage)).ToList());
                return validationErrorsToReturn;
            }

            return validationErrorsToReturn;
        }

        /// <summary>
        /// Header fields such as customer, destination, CPC code, dates and entry details come from
        /// the request. The quantity comes from the single removal, and mass and value are
        /// apportioned from the item's remaining totals. Created and modified fields are stamped
        /// with the caller's user ID and the local time.
        /// </summary>
        private IStockRemoval MapStockRemovalData(ICreateRemovals createRemovals, ICredential credential,
            ICreateRemoval createRemoval, IStockRecordItemData stockItemData, decimal? saleInWarehouseValuePerItem)
        {
            Logger.Debug(x => x.Message("Mapping IStockRemoval object"));
            var removalToCreate = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockRemoval>();
            // Can be null when no account matches the customer ID. Because of the instance cache,
            // only the first customer resolved is ever used.
            removalToCreate.Customer = GetStockParty(createRemovals.Customer);
            removalToCreate.Destination = createRemovals.DestinationCountry;
            removalToCreate.Quantity = createRemoval.QuantityToRemove;
            removalToCreate.CpcCode = createRemovals.RemovalCpcCode;
            removalToCreate.DateOfRemoval = createRemovals.RemovalDate;
            removalToCreate.CustomerRemovalReference = createRemovals.RemovalReference;
            removalToCreate.DutyPaid = stockItemData.DutyPaid;

            // Net and gross mass are apportioned only when the item records a remaining mass,
            // rounded to three places. Otherwise they are left unset.
            if (stockItemData.ItemNetMassRemaining.HasValue)
            {
                removalToCreate.NetMass = CalculateAmountForRemoval(stockItemData.ItemNetMassRemaining.Value,
                    stockItemData.QuantityRemaining, createRemoval.QuantityToRemove, 3);
            }

            if (stockItemData.ItemGrossMassRemaining.HasValue)
            {
                removalToCreate.GrossMass = CalculateAmountForRemoval(stockItemData.ItemGrossMassRemaining.Value,
                    stockItemData.QuantityRemaining, createRemoval.QuantityToRemove, 3);
            }

            // Value is always apportioned, rounded to two places.
            removalToCreate.Value = CalculateAmountForRemoval(stockItemData.ValueRemaining,
                stockItemData.QuantityRemaining,
                createRemoval.QuantityToRemove, 2);

            // The warehouse value and its currency are set only when the per-piece value is
            // positive. For example, 12.5 per piece for 3 pieces gives 37.5.
            if (saleInWarehouseValuePerItem.HasValue && saleInWarehouseValuePerItem.Value > 0)
            {
                removalToCreate.WarehouseValueCurrency = createRemovals.WarehouseValueCurrency;
                removalToCreate.WarehouseValue = Math.Round(saleInWarehouseValuePerItem.Value*createRemoval.QuantityToRemove,
                    2, MidpointRounding.AwayFromZero);

                Logger.Debug(
                    x =>
                        x.Message(string.Format("Calculated saleInWarehouseValue as [{0}] for this removal.",
                            removalToCreate.WarehouseValue)));
            }

            removalToCreate.Epu = createRemovals.Epu;
            removalToCreate.EntryNumber = createRemovals.EntryNumber;
            removalToCreate.EntryDate = createRemovals.EntryDate;
            removalToCreate.MovementReferenceNumber = createRemovals.MovementReferenceNumber;
            removalToCreate.CreatedBy = credential.UserId;
            // DateTime.Now is read twice, so CreatedOn and ModifiedOn can differ slightly.
            removalToCreate.CreatedOn = DateTime.Now;
            removalToCreate.ModifiedOn = DateTime.Now;
            removalToCreate.ModifiedBy = credential.UserId;

            return removalToCreate;
        }

        /// <summary>
        /// Takes a pro-rata share: amount divided by the remaining quantity, times the quantity
        /// removed, rounded half away from zero to the given places. The result is never below one
        /// unit of the last place. For example, mass 10 over 3 pieces removing 1 gives 3.333. Mass
        /// 0.001 over 10 pieces removing 1 rounds to 0.000 and is raised to 0.001.
        /// </summary>
        private decimal CalculateAmountForRemoval(decimal amountToApportion, decimal quantityRemaining, decimal quantityToApportion, int places)
        {
            var factor = amountToApportion / quantityRemaining;
            var smallestDecimal = Convert.ToDecimal(Math.Pow(0.1, places));
            var calculatedAmount = Math.Max(Math.Round(factor * quantityToApportion, places, MidpointRounding.AwayFromZero), smallestDecimal);
            return calculatedAmount;
        }

        /// <summary>
        /// Returns the cached party if one exists, without checking the identifier. Otherwise it
        /// looks up the account by its Id through a filter string and maps it into a new stock
        /// party. The identifier must be an IUniqueIdentifier, or the cast throws.
        /// </summary>
        private IStockParty GetStockParty(IEntityIdentifier removalCustomer)
        {
            if (m_RemovalCustomerStockParty != null)
            {
                return m_RemovalCustomerStockParty;
            }

            Logger.Debug(
                x =>
                    x.Message(string.Format("Fetching removal customer account lookup wtih ID: [{0}]",
                        ((IUniqueIdentifier)removalCustomer).Id)));
            var account = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", ((IUniqueIdentifier)removalCustomer).Id));

            // Nothing is cached on this path, so the next call looks the account up again.
            if (account == null)
            {
                Logger.Error(
                    x =>
                        x.Message(string.Format("No account could be found with account ID: [{0}]",
                            ((IUniqueIdentifier)removalCustomer).Id)));
                return null;
            }

            Logger.Debug(x => x.Message(string.Format("Mapping removal customer account with ShortCode: [{0}]",
                account.ShortCode)));
            // Caches the party so later removals in this call, and later calls on this instance,
            // skip the lookup.
            m_RemovalCustomerStockParty = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockParty>();
            m_RemovalCustomerStockParty.MapFromAccountLookup(account, m_LookupService);

            return m_RemovalCustomerStockParty;
        }

        /// <summary>
        /// Plain holder for the result pair that CreateStockRemovals returns.
        /// </summary>
        private class CreatedStockRemoval : ICreatedStockRemoval
        {
            public IStockRecordItem StockRecordItem { get; set; }
            public IStockRemoval StockRemoval { get; set; }
        }
    }
}
