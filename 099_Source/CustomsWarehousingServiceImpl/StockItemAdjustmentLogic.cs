/*
 * Changes customs-warehouse stock items in two ways: it replaces an item's owner, or it adjusts
 * the item's remaining quantity, value and masses. Both public methods stamp the incoming event
 * with the user name and load the stock item from the data provider. They add generated text to
 * the event's notes, build a persistence record from the event, and write both the item and the
 * event. They then copy the event id back onto the request and multicast "stockItemUpdated" with
 * the item's entity identifier. Only the adjustment path validates the changed item, at commit
 * level, before it writes anything.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model;
using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;
using CYRETIX.Sequoia.CustomsWarehousingService.Proxies;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers;
using Omu.ValueInjecter;
using StockEventData = CYRETIX.Sequoia.CustomsWarehousingService.StockEventData;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    /// <summary>
    /// The fields are set once in the constructor and never reassigned, so each call works only
    /// with its arguments and these collaborators.
    /// </summary>
    public class StockItemAdjustmentLogic : IStockItemAdjustmentLogic
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupServerService m_LookupServerService;
        private readonly IPublisherServiceProxy m_PublisherServiceProxy;
        private readonly ICustomsWarehousingDataProvider m_DataProvider;
        /// <summary>
        /// The logger is static and shared by every instance; it is named after the declaring type,
        /// which is found through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Dependencies are stored without null checks, so a missing one fails only when a method
        /// first uses it.
        /// </summary>
        public StockItemAdjustmentLogic(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupServerService lookupServerService, IPublisherServiceProxy publisherServiceProxy, ICustomsWarehousingDataProvider dataProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupServerService = lookupServerService;
            m_PublisherServiceProxy = publisherServiceProxy;
            m_DataProvider = dataProvider;
        }

        /// <summary>
        /// Rejects a null Owner before anything is read or written. The item's old owner name is
        /// read for the notes before the owner is replaced. A new stock party is created on every
        /// call, even when the new owner matches the current one.
        /// </summary>
        public IStockRecordEvent CreateChangeOwnerEvent(IStockRecordEvent stockRecordEvent, int stockItemNumber, String userName, Guid userId)
        {
            Logger.Debug(x => x.Message("Received a request to Create a Change Owner Event for StockItem: [{0}]", stockItemNumber));
            if (stockRecordEvent.Owner == null)
            {
                Logger.Error(x => x.Message("Cannot clear owner details"));
                throw new InvalidOperationException("Owner must not be null");
            }

            stockRecordEvent.CreatedBy = userName;

            Logger.Debug(x => x.Message("Calling data provider to get stock item by stock number: [{0}]", stockItemNumber));
            var stockItem = m_DataProvider.GetStockItemByStockNumber(stockItemNumber);

            //Generate a notes field stating what the original owner was.
            stockRecordEvent.Notes = GenerateChangeOwnerEventNotes(stockRecordEvent.Notes, stockItem.Owner.Name, stockRecordEvent.Owner.Name, userName);

            //Create a new stock party to be the new trader
            var stockPartyData = m_DataProvider.CreateStockParty(stockRecordEvent.Owner.ToData(m_LookupServerService));

            //Assign the item's owner the new stock party
            stockItem.Owner = stockPartyData;
            
            // GetStockEventData has already set Owner from the request party, using that party's
            // own id. It is replaced here with the party record the provider just created, so the
            // stored event points at the stored party.
            var eventData = GetStockEventData(stockRecordEvent, userId);
            eventData.StockItemId = stockItem.StockItemId;
            eventData.Owner = stockPartyData;

            Logger.Debug(x => x.Message("Calling data provider to update owner of stock item: [{0}] to {1} ", stockItemNumber, stockItem.Owner.Name));
            // In this path the item is written before the event. CreateStockAdjustment writes them
            // in the opposite order.
            m_DataProvider.UpdateStockRecordItem(stockItem);

            // Now assign the created event id to the request
            Logger.Debug(x => x.Message("Calling data provider to create a change owner stock event for stock item: [{0}]", stockItemNumber));
            m_DataProvider.CreateStockEvent(eventData);
            // The id is read after CreateStockEvent, so the caller sees whatever StockEventId the
            // record holds once it is stored.
            stockRecordEvent.Id = eventData.StockEventId;

            // A domain entity is built only to obtain its identifier, which is published after
            // both writes have finished.
            var host = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockRecordItem>(stockItem.StockItemId);
            var identifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(host);
            m_PublisherServiceProxy.MultiCastPublish("stockItemUpdated", identifier);
            return stockRecordEvent;
        }

        /// <summary>
        /// StringBuilder treats null notes as empty, so no leading line break is added in that
        /// case. For existing notes "Checked", the result is "Checked", a line break, the
        /// owner-changed text, a line break, then the made-by text.
        /// </summary>
        private string GenerateChangeOwnerEventNotes(string originalNotes, string originalOwner, string newOwner, string userName)
        {
            var notes = new StringBuilder(originalNotes);
            if (notes.Length > 0)
            {
                notes.AppendLine();
            }

            // The resource format gets the old owner name as {0} and the new one as {1}. The next
            // format gets the user name as {0}.
            notes.AppendFormat(Properties.Resources.CreateChangeOwnerEventOwnerChangedMessage, originalOwner, newOwner);
            notes.AppendLine();
            notes.AppendFormat(Properties.Resources.CreateChangeOwnerEventModificationMadeByMessage, userName);
            return notes.ToString();
        }

        /// <summary>
        /// Quantity and Value are nullable on the event but are read with .Value. A request missing
        /// either throws InvalidOperationException before any write. GrossMass and NetMass may be
        /// null, and null means clear the stored value.
        /// </summary>
        public IStockRecordEvent CreateStockAdjustment(IStockRecordEvent stockRecordEvent, Int32 stockItemNumber, String userName, Guid userId)
        {
            stockRecordEvent.CreatedBy = userName;

            Logger.DebugFormat("About to get stock item for item number {0}", stockItemNumber);
            var stockItem = m_DataProvider.GetStockItem(stockItemNumber);
            UpdateAdjustedValuesAndNotes(stockItem, stockRecordEvent, new StockItemAdjustmentLogicArguments
                                                                           {
                                                                               Notes = stockRecordEvent.Notes,
                                                                               UserName = userName,
                                                                               GrossMass = stockRecordEvent.GrossMass,
                                                                               NetMass = stockRecordEvent.NetMass,
                                                                               Quantity = stockRecordEvent.Quantity.Value,
                                                                               Value = stockRecordEvent.Value.Value,
                                                                               UserId = userId
                                                                           });

            //Check that the stock record item passes validation
            Validate(StockRecordItemDtoMapper.ToDomain(stockItem.ToDto(m_DomainEntitiesProvider, m_LookupServerService), m_DomainEntitiesProvider));

            // This line is reached only if validation passed. Until then the item has changed only
            // in memory, and this method has made no write.
            var eventData = GetStockEventData(stockRecordEvent, userId);
            eventData.StockItemId = stockItem.StockItemId;

            Logger.DebugFormat("About to create stock event for stock item id {0}", eventData.StockItemId);
            // Here the event is written before the item, the reverse of the change-owner order.
            m_DataProvider.CreateStockEvent(eventData);
            stockRecordEvent.Id = eventData.StockEventId;
            Logger.DebugFormat("About to update stock item with id {0}", stockItem.StockItemId);
            m_DataProvider.UpdateStockItem(stockItem);

            var host = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockRecordItem>(stockItem.StockItemId);
            var identifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(host);
            m_PublisherServiceProxy.MultiCastPublish("stockItemUpdated", identifier);
            return stockRecordEvent;
        }

        /// <summary>
        /// Validates at commit level up to Error. All error messages go into one
        /// StockRecordItemValidationFault, which is raised as a FaultException. With no errors the
        /// method simply returns.
        /// </summary>
        private static void Validate(IStockRecordItem stockRecordItem)
        {
            var context = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            Logger.Debug(x => x.Message("Validating record: [{0}] for everything prior to updating stock item for item number {0}", stockRecordItem.ItemNumber));
            // ToArray runs the validation sequence once, so the Any check and the loop below see
            // the same errors.
            var validationErrors = stockRecordItem.Validate(context).ToArray();

            if (validationErrors.Any())
            {
                Logger.Debug(x => x.Message("Validation errors encountered, so returning a Fault Exception for item number: [{0}]", stockRecordItem.ItemNumber));
                var faultContract = new StockRecordItemValidationFault();
                foreach (var error in validationErrors)
                {
                    faultContract.ValidationErrors.Add(error.ErrorMessage);
                }

                throw new FaultException<StockRecordItemValidationFault>(faultContract, new FaultReason("Stock record item failed validation"));
            }
        }

        /// <summary>
        /// Note lines appear in call order: quantity, value, net mass, then gross mass. Each
        /// updater appends a line and changes the item only when the new value differs from the
        /// stored one.
        /// </summary>
        private void UpdateAdjustedValuesAndNotes(IStockItemData stockItemToUpdate, IStockRecordEvent stockRecordEventToUpdate, IStockItemAdjustmentLogicArguments args)
        {
            var initialNotesLength = String.IsNullOrEmpty(args.Notes) ? 0 : args.Notes.Length;
            var adjustmentNotes = new StringBuilder(args.Notes);
            if (initialNotesLength > 0)
            {
                adjustmentNotes.AppendLine();
            }

            UpdateQuantity(stockItemToUpdate, args, adjustmentNotes);
            UpdateValue(stockItemToUpdate, args, adjustmentNotes);
            UpdateNetMass(stockItemToUpdate, args, adjustmentNotes);
            UpdateGrossMass(stockItemToUpdate, args, adjustmentNotes);
            // The user line is added whenever the builder has grown past the length of the
            // original notes.
            if (adjustmentNotes.Length > initialNotesLength)
            {
                adjustmentNotes.AppendLine();
                adjustmentNotes.AppendFormat("Modifications made by user: {0}", args.UserName);
            }

            // Recomputed on every adjustment. A quantity of 0 or less stamps the current local
            // time, so an already finalised item gets a fresh time. A positive quantity, such as
            // 5, clears it.
            stockItemToUpdate.TimeFinalised = stockItemToUpdate.QuantityRemaining > 0 ? null : (DateTime?)DateTime.Now;
            stockRecordEventToUpdate.Notes = adjustmentNotes.ToString();
            // ModifiedBy takes the user's Guid, not the name used for CreatedBy on the event.
            stockItemToUpdate.ModifiedBy = args.UserId;
            stockItemToUpdate.ModifiedOn = DateTime.Now;
        }

        /// <summary>
        /// Nullable equality returns early when both values are null or both hold the same number,
        /// so no note is written and nothing changes. For example, a stored 12.5 and a new 10 give
        /// "GrossMass Remaining changed from 12.500 to 10.000." N3 uses the current culture's
        /// separators.
        /// </summary>
        private static void UpdateGrossMass(IStockItemData stockItemToUpdate, IStockItemAdjustmentLogicArguments args, StringBuilder adjustmentNotes)
        {
            if (args.GrossMass == stockItemToUpdate.ItemGrossMassRemaining)
            {
                return;
            }

            if(args.GrossMass != null)
            {
                adjustmentNotes.AppendLine(stockItemToUpdate.ItemGrossMassRemaining == null
                                               ? string.Format("GrossMass Remaining set to {0}.", args.GrossMass.Value.ToString("N3"))
                                               : string.Format("GrossMass Remaining changed from {0} to {1}.", stockItemToUpdate.ItemGrossMassRemaining.Value.ToString("N3"), args.GrossMass.Value.ToString("N3")));
            }
            else
            {
                // This branch means the new value is null. The stored value cannot also be null
                // here, because two nulls returned early, so .Value is read only when it holds a
                // number.
                adjustmentNotes.AppendLine(string.Format("GrossMass Remaining value cleared from {0}.", stockItemToUpdate.ItemGrossMassRemaining.Value.ToString("N3")));
            }

            stockItemToUpdate.ItemGrossMassRemaining = args.GrossMass;
        }

        /// <summary>
        /// Follows the same rules as UpdateGrossMass, applied to the remaining net mass, with three
        /// decimals.
        /// </summary>
        private static void UpdateNetMass(IStockItemData stockItemToUpdate, IStockItemAdjustmentLogicArguments args, StringBuilder adjustmentNotes)
        {
            if (args.NetMass == stockItemToUpdate.ItemNetMassRemaining)
            {
                return;
            }

            if (args.NetMass != null)
            {
                adjustmentNotes.AppendLine(stockItemToUpdate.ItemNetMassRemaining == null
                                               ? string.Format("NetMass Remaining set to {0}.", args.NetMass.Value.ToString("N3"))
                                               : string.Format("NetMass Remaining changed from {0} to {1}.", stockItemToUpdate.ItemNetMassRemaining.Value.ToString("N3"), args.NetMass.Value.ToString("N3")));
            }
            else
            {
                adjustmentNotes.AppendLine(string.Format("NetMass Remaining value cleared from {0}.", stockItemToUpdate.ItemNetMassRemaining.Value.ToString("N3")));
            }

            stockItemToUpdate.ItemNetMassRemaining = args.NetMass;
        }

        /// <summary>
        /// Both values are non-nullable here. A change from 100 to 80.5 writes "Value Remaining
        /// changed from 100.00 to 80.50."
        /// </summary>
        private static void UpdateValue(IStockItemData stockItemToUpdate, IStockItemAdjustmentLogicArguments args, StringBuilder adjustmentNotes)
        {
            if (args.Value == stockItemToUpdate.ValueRemaining)
            {
                return;
            }

            adjustmentNotes.AppendLine(string.Format("Value Remaining changed from {0} to {1}.", stockItemToUpdate.ValueRemaining.ToString("N2"), args.Value.ToString("N2")));
            stockItemToUpdate.ValueRemaining = args.Value;
        }

        /// <summary>
        /// Uses three decimals. The new quantity is what later decides TimeFinalised.
        /// </summary>
        private static void UpdateQuantity(IStockItemData stockItemToUpdate, IStockItemAdjustmentLogicArguments args, StringBuilder adjustmentNotes)
        {
            if (args.Quantity == stockItemToUpdate.QuantityRemaining)
            {
                return;
            }

            adjustmentNotes.AppendLine(string.Format("Quantity Remaining changed from {0} to {1}.", stockItemToUpdate.QuantityRemaining.ToString("N3"), args.Quantity.ToString("N3")));
            stockItemToUpdate.QuantityRemaining = args.Quantity;
        }

        /// <summary>
        /// InjectFrom copies properties that match by name. The fields that need conversion are
        /// then set by hand. A default (empty) Id gets a new comb Guid, and any other Id is kept.
        /// StockRecordEventTypeLookup is read without a null check, so it must be set. CurrencyId
        /// and Owner are filled only when the request supplies them.
        /// </summary>
        private static IStockEventData GetStockEventData(IStockRecordEvent domain, Guid userId)
        {
            IStockEventData eventData = new StockEventData();
            eventData.InjectFrom(domain);
            eventData.StockEventId = domain.Id == default(Guid) ? GuidComb.NewComb() : domain.Id;
            eventData.StockEventTypeId = domain.StockRecordEventTypeLookup.Id;

            if (domain.Currency != null)
            {
                eventData.CurrencyId = domain.Currency.Id;
            }

            eventData.CreatedBy = userId;
            if (domain.Owner != null)
            {
                eventData.Owner = GetStockPartyData(domain.Owner);
            }

            return eventData;
        }

        /// <summary>
        /// Copies matching properties, then takes StockPartyId from the party's Id. CountryId is
        /// set only when a country is present; otherwise it keeps whatever the injection left.
        /// </summary>
        private static IStockPartyData GetStockPartyData(IStockParty stockParty)
        {
            IStockPartyData data = new StockPartyData();
            data.InjectFrom(stockParty);
            data.StockPartyId = stockParty.Id;
            if (stockParty.Country != null)
            {
                data.CountryId = stockParty.Country.Id;
            }

            return data;
        }
    }
}
