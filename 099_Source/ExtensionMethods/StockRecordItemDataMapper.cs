/*
 * Converts customs-warehouse stock record items in both directions between the service DTOs and
 * the data-layer objects. MapToStockItemRecord walks a StockRecordItemDto, ties it and each child
 * collection to the existing stock item found by item number, and turns embedded lookup objects or
 * lookup codes into ids. MapToStockRecordItemDto goes the other way, resolving stored ids back
 * into lookup DTOs and codes. Each mapper fills matching properties with InjectFrom and then sets
 * by hand the fields whose names or types differ, and user names read on the way out are cached in
 * the instance for its lifetime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
    /// <summary>
    /// Holds no per-call state apart from the lazily created user service client and the user
    /// cache, so one instance can map several items and reuse both.
    /// </summary>
    class StockRecordItemDataMapper
    {
        /// <summary>
        /// Read-side lookup service: resolves stored ids back to lookup entities when building
        /// DTOs.
        /// </summary>
        private readonly ISequoiaEntityLookupServerService m_LookupServerService;
        /// <summary>
        /// Filter-string lookup service: finds lookups by code or id through a quoted filter
        /// expression.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Used only to load the existing stock item that a record being written belongs to.
        /// </summary>
        private readonly ICustomsWarehousingDataProvider m_CustomsWarehousingDataProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// Backing field for UserServiceClient; stays null until the first event is mapped.
        /// </summary>
        private IUserServiceClient m_UserService;
        /// <summary>
        /// Creates the client from the factory on first use and reuses it afterwards, so mapping an
        /// item with no events never touches the user service.
        /// </summary>
        private IUserServiceClient UserServiceClient { get { return m_UserService ?? (m_UserService = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); } }
        /// <summary>
        /// Caches user information by user id for MapStockEventData; only successful lookups are
        /// stored, so an id the user service doesn't know is requested again for every event that
        /// carries it.
        /// </summary>
        private readonly IDictionary<Guid, IUserInformation> m_UserDictionary = new Dictionary<Guid, IUserInformation>();

        /// <summary>
        /// Converts associated stock items between data, domain and DTO shapes and builds
        /// declaration identifiers for removals.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public StockRecordItemDataMapper(ISequoiaEntityLookupServerService lookupServerServerService,
                                         ISequoiaEntityLookupService lookupService,
                                         ICustomsWarehousingDataProvider dataProvider,
                                         IServiceClientFactory serviceClientFactory,
                                         IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The constructor only stores its dependencies; no service is called until a mapping
            // method runs.
            m_LookupServerService = lookupServerServerService;
            m_LookupService = lookupService;
            m_CustomsWarehousingDataProvider = dataProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }


        /// <summary>
        /// be careful, the stock_record is being created, with the stock_item, stock_header and stock_event
        /// </summary>
        internal IStockRecordItemData MapToStockItemRecord(StockRecordItemDto itemRecord, ICredential credential)
        {
            // The parent stock item is found by the DTO's item number; its ids and creation audit
            // fields are copied onto the record below, so the record is attached to an item that
            // must already exist.
            var parentStockItem = m_CustomsWarehousingDataProvider.GetStockItem(itemRecord.ItemNumber);

            IStockRecordItemData associatedItem = new StockRecordItemData();
            // InjectFrom fills every property whose name and type match; the lines after it
            // overwrite or add the ones that differ, so they must stay after this call.
            associatedItem.InjectFrom(itemRecord);
            associatedItem.StockHeaderId = parentStockItem.StockHeaderId;
            associatedItem.StockItemId = parentStockItem.StockItemId;
            // Creation audit values come from the stored item rather than the DTO, so the caller
            // cannot change who created the item or when.
            associatedItem.CreatedBy = parentStockItem.CreatedBy;
            associatedItem.CreatedOn = parentStockItem.CreatedOn;

            // Modification time is the server's local time and the modifier is the calling user
            // from the credential.
            associatedItem.ModifiedOn = DateTime.Now;
            associatedItem.ModifiedBy = credential.UserId;

            // The DTO must carry a currency: it is dereferenced directly, while each lookup below
            // is copied only when set.
            associatedItem.CurrencyId = itemRecord.Currency.Id;

            // Each optional lookup sets its id only when present; an absent lookup leaves that id
            // untouched here.
            if (itemRecord.Depositor != null)
                associatedItem.Depositor = MapStockParty(itemRecord.Depositor);

            if (itemRecord.DispatchCountry != null)
                associatedItem.DispatchCountryId = itemRecord.DispatchCountry.Id;

            if (itemRecord.OriginCountry != null)
                associatedItem.OriginCountryId = itemRecord.OriginCountry.Id;

            if (itemRecord.PreferenceCode != null)
                associatedItem.PreferenceCodeId = itemRecord.PreferenceCode.Id;

            if (itemRecord.ValuationAdjustmentCode != null)
                associatedItem.ValuationAdjustmentCodeId = itemRecord.ValuationAdjustmentCode.Id;

            if (itemRecord.ValuationMethodCode != null)
                associatedItem.ValuationMethodCodeId = itemRecord.ValuationMethodCode.Id;

            if (itemRecord.VatRate != null)
                associatedItem.VatRateId = itemRecord.VatRate.Id;

            // The short code acts only as a flag: when it is set, the site id is taken from the
            // parent stock item, not looked up from the code.
            if (!string.IsNullOrEmpty(itemRecord.WarehouseSiteShortCode))
                associatedItem.WarehouseSiteId = parentStockItem.WarehouseSiteId;

            // Every child collection is stamped with the parent stock item's id, so all children
            // point at the same item as the record itself.
            associatedItem.StockItemAiStatements = MapAiStatementsToDataObjects(itemRecord.StockItemAiStatements, parentStockItem.StockItemId);
            associatedItem.StockItemDocuments = MapDocumentsToDataObjects(itemRecord.StockItemDocuments, parentStockItem.StockItemId);
            associatedItem.StockRemovals = MapRemovalsToDataObjects(itemRecord.StockRemovals, parentStockItem.StockItemId);
            associatedItem.StockEvents = MapStockEventsToDataObjects(itemRecord.StockEvents, parentStockItem.StockItemId);

            // Must run after the id assignments above: when an associated stock item is present,
            // its codes replace the currency, country, valuation, preference and VAT ids set from
            // the lookup objects.
            MapAssociatedStockItem(associatedItem, itemRecord);

            // Owner goes through the DTO-to-data MapStockParty, which dereferences its argument,
            // so the DTO must carry an owner.
            associatedItem.Owner = MapStockParty(itemRecord.Owner);

            return associatedItem;
        }

        private void MapAssociatedStockItem(IStockRecordItemData dataObject, StockRecordItemDto itemRecord)
        {
            // Without an associated stock item the record keeps the ids set from the DTO's lookup
            // objects.
            if (itemRecord.AssociatedStockItemDto == null)
                return;

            // The associated item passes through its domain entity to reach its data form, the
            // same route MapToStockRecordItemDto uses in reverse.
            IAssociatedStockItem associatedStockItem = itemRecord.AssociatedStockItemDto.ToDomain(m_DomainEntitiesProvider);
            dataObject.AssociatedStockItem = associatedStockItem.ToData();

            // Each code is resolved to a lookup id; an empty or unmatched code gives null
            // (Guid.Empty for currency), which overwrites any id set earlier. For example, VatRate
            // A1 with a matching lookup gives that lookup's Id, while VatRate null clears
            // VatRateId.
            dataObject.CurrencyId = GetCurrencyByCode(itemRecord.AssociatedStockItemDto.Currency);
            dataObject.DispatchCountryId = GetCountryByIsoCode(itemRecord.AssociatedStockItemDto.DispatchCountry);
            dataObject.OriginCountryId = GetCountryByIsoCode(itemRecord.AssociatedStockItemDto.OriginCountry);
            dataObject.ValuationMethodCodeId = GetValuationMethodByCode(itemRecord.AssociatedStockItemDto.ValuationMethod);
            dataObject.PreferenceCodeId = GetPreferenceCodeLookupByCode(itemRecord.AssociatedStockItemDto.PreferenceCode);
            dataObject.ValuationAdjustmentCodeId = GetValuationAdjustmentByCode(itemRecord.AssociatedStockItemDto.ValuationAdjustmentCode);
            dataObject.VatRateId = GetVatRateByCode(itemRecord.AssociatedStockItemDto.VatRate);
        }

        /// <summary>
        /// Returns the id of the VAT rate lookup whose Code equals the code, or null when the code
        /// is empty or nothing matches; the other ByCode helpers follow the same pattern for their
        /// own lookup types.
        /// </summary>
        private Guid? GetVatRateByCode(string code)
        {
            if (string.IsNullOrEmpty(code)) return null;

            return m_LookupService.GetSingleLookup<IVatRateLookup>(string.Format("Code='{0}'", EscapeFilterLiteral(code)))?.Id;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted literal of the filter;
        /// for example O'B becomes O''B, giving Code='O''B'. A null value would throw, so callers
        /// check for empty first.
        /// </summary>
        private static string EscapeFilterLiteral(string value)
        {
            return value.Replace("'", "''");
        }

        private Guid? GetValuationAdjustmentByCode(string code)
        {
            if (string.IsNullOrEmpty(code)) return null;
            return m_LookupService.GetSingleLookup<IValuationAdjustmentCodeLookup>(string.Format("Code='{0}'", EscapeFilterLiteral(code)))?.Id;
        }

        private Guid? GetPreferenceCodeLookupByCode(string code)
        {
            if (string.IsNullOrEmpty(code)) return null;
            return m_LookupService.GetSingleLookup<IPreferenceCodeLookup>(string.Format("Code='{0}'", EscapeFilterLiteral(code)))?.Id;
        }

        private Guid? GetValuationMethodByCode(string code)
        {
            if (string.IsNullOrEmpty(code)) return null;
            return m_LookupService.GetSingleLookup<IValuationMethodLookup>(string.Format("Code='{0}'", EscapeFilterLiteral(code)))?.Id;
        }

        /// <summary>
        /// Countries are matched on IsoCode rather than Code, matching
        /// MapExistingStockItemValuesToAssociatedStockItem, which writes the IsoCode out.
        /// </summary>
        private Guid? GetCountryByIsoCode(string country)
        {
            if (string.IsNullOrEmpty(country)) return null;
            return m_LookupService.GetSingleLookup<ICountryLookup>(string.Format("IsoCode='{0}'", EscapeFilterLiteral(country)))?.Id;
        }

        /// <summary>
        /// Returns a non-nullable Guid because the record's CurrencyId has no null form: an empty
        /// or unmatched code yields Guid.Empty instead of null.
        /// </summary>
        private Guid GetCurrencyByCode(string currency)
        {
            if (string.IsNullOrEmpty(currency)) return Guid.Empty;
            return m_LookupService.GetSingleLookup<ICurrencyLookup>(string.Format("Code='{0}'", EscapeFilterLiteral(currency)))?.Id ?? Guid.Empty;
        }

        /// <summary>
        /// DTO-to-data overload of MapStockParty: copies matching properties and turns the country
        /// lookup into its id. It reads owner's members directly, so callers guard optional parties
        /// themselves.
        /// </summary>
        private IStockPartyData MapStockParty(StockPartyDto owner)
        {
            IStockPartyData data = new StockPartyData();
            data.InjectFrom(owner);
            if (owner.Country != null)
                data.CountryId = owner.Country.Id;
            return data;
        }

        /// <summary>
        /// The child mappers below each build a new list, copy matching properties per element and
        /// set StockItemId to the parent's id; the input sequences are enumerated directly, so they
        /// must not be null.
        /// </summary>
        private IList<IStockItemAiStatementData> MapAiStatementsToDataObjects(IEnumerable<StockItemAiStatementDto> stockItemAiStatements, Guid parentStockItemId)
        {
            List<IStockItemAiStatementData> aiStatements = new List<IStockItemAiStatementData>();
            foreach (StockItemAiStatementDto item in stockItemAiStatements)
            {
                IStockItemAiStatementData aiStatementData = new StockItemAiStatementData();
                aiStatementData.InjectFrom(item);
                aiStatementData.StockItemId = parentStockItemId;
                aiStatements.Add(aiStatementData);
            }
            return aiStatements;
        }

        private IList<IStockItemDocumentData> MapDocumentsToDataObjects(IEnumerable<StockItemDocumentDto> stockItemDocuments, Guid parentStockItemId)
        {
            List<IStockItemDocumentData> stockItemDocumentCollection = new List<IStockItemDocumentData>();
            foreach (StockItemDocumentDto item in stockItemDocuments)
            {
                IStockItemDocumentData stockItemDocumentData = new StockItemDocumentData();
                stockItemDocumentData.InjectFrom(item);
                stockItemDocumentData.StockItemId = parentStockItemId;

                // The DTO and data objects hold Quantity in different numeric types, so it is
                // converted here rather than by InjectFrom.
                if (item.Quantity.HasValue)
                {
                    // If the conversion throws OverflowException the document is still added, with
                    // Quantity left as it was before this block.
                    try
                    {
                        stockItemDocumentData.Quantity = Convert.ToDouble(item.Quantity.Value);
                    }
                    catch (OverflowException)
                    {
                    }
                }

                stockItemDocumentCollection.Add(stockItemDocumentData);
            }
            return stockItemDocumentCollection;
        }

        private IList<IStockRemovalData> MapRemovalsToDataObjects(IEnumerable<StockRemovalDto> stockItemRemovals, Guid parentStockItemId)
        {
            List<IStockRemovalData> stockRecordRemovalsData = new List<IStockRemovalData>();
            foreach (StockRemovalDto item in stockItemRemovals)
            {
                IStockRemovalData stockRemovalData = new StockRemovalData();
                stockRemovalData.InjectFrom(item);

                // Removal fields whose names differ between DTO and data are copied one by one,
                // since InjectFrom only matches identical names.
                stockRemovalData.StockItemId = parentStockItemId;
                stockRemovalData.CustomsProcedureCode = item.CpcCode;
                stockRemovalData.RemovalDate = item.DateOfRemoval;
                stockRemovalData.StockReferenceNumber = item.StockRemovalReference;
                stockRemovalData.RemovalQuantity = item.Quantity;
                stockRemovalData.TimeFinalised = item.FinalisationTime;
                stockRemovalData.ExceptionMessage = item.ExceptionDetail;
                // Nested objects are reduced to ids: the state lookup, the EntityId of the
                // declaration and declaration item identifiers, the destination country and the
                // warehouse value currency; each is copied only when present.
                if (item.State != null) stockRemovalData.RemovalState = item.State.Id;

                if (item.DeclarationIdentifier != null)
                    stockRemovalData.DeclarationId = item.DeclarationIdentifier.EntityId;
                if (item.DeclarationItemIdentifier != null)
                    stockRemovalData.DeclarationItemId = item.DeclarationItemIdentifier.EntityId;

                if (item.Destination != null)
                    stockRemovalData.DestinationCountryId = item.Destination.Id;
                if (item.WarehouseValueCurrency != null)
                    stockRemovalData.WarehouseValueCurrencyId = item.WarehouseValueCurrency.Id;

                // Customer goes through the DTO-to-data MapStockParty, which needs a non-null
                // customer.
                stockRemovalData.Customer = MapStockParty(item.Customer);

                stockRecordRemovalsData.Add(stockRemovalData);
            }

            return stockRecordRemovalsData;
        }

        /// <summary>
        /// Data-side event ids are named StockEventId while the DTO uses StockRecordEventId, so the
        /// id is copied across by hand.
        /// </summary>
        private IList<IStockEventData> MapStockEventsToDataObjects(IEnumerable<StockRecordEventDto> stockEvents, Guid parentStockItemId)
        {
            IList<IStockEventData> stockEventDataCollection = new List<IStockEventData>();
            foreach (StockRecordEventDto stockEventDto in stockEvents)
            {
                IStockEventData stockEventData = new StockEventData();
                stockEventData.InjectFrom(stockEventDto);

                stockEventData.StockEventId = stockEventDto.StockRecordEventId;

                stockEventData.StockItemId = parentStockItemId;

                // The DTO carries the creator as a user name; it is resolved to a user id by
                // calling the user service for every event, without using m_UserDictionary, and
                // CreatedBy is not assigned when no user is found.
                IUserInformation userInformation = UserServiceClient.GetUserInformationByName(stockEventDto.CreatedBy);
                if (userInformation != null)
                    stockEventData.CreatedBy = userInformation.Id;

                if (stockEventDto.Currency != null)
                    stockEventData.CurrencyId = stockEventDto.Currency.Id;

                // The event type id is taken from the lookup's StockRecordEventTypeLookupId
                // property.
                if (stockEventDto.StockRecordEventTypeLookup != null)
                    stockEventData.StockEventTypeId = stockEventDto.StockRecordEventTypeLookup.StockRecordEventTypeLookupId;

                if (stockEventDto.Owner != null)
                    stockEventData.Owner = MapStockParty(stockEventDto.Owner);

                stockEventDataCollection.Add(stockEventData);
            }
            return stockEventDataCollection;
        }

        /// <summary>
        /// returns a dto
        /// </summary>
        internal StockRecordItemDto MapToStockRecordItemDto(IStockRecordItemData stockRecordItem)
        {
            // Reverse direction: matching properties are copied first, then each stored lookup id
            // is resolved back to a lookup DTO through the read-side lookup service.
            StockRecordItemDto stockRecordItemDto = new StockRecordItemDto();

            stockRecordItemDto.InjectFrom(stockRecordItem);

            // CurrencyId is non-nullable, so the currency is looked up unconditionally; the
            // optional ids below are resolved only when they have a value.
            stockRecordItemDto.Currency = m_LookupServerService.GetCurrencyById(stockRecordItem.CurrencyId).ToDto();

            if (stockRecordItem.OriginCountryId.HasValue)
                stockRecordItemDto.OriginCountry = m_LookupServerService.GetCountryById(stockRecordItem.OriginCountryId.Value).ToDto();

            if (stockRecordItem.DispatchCountryId.HasValue)
                stockRecordItemDto.DispatchCountry = m_LookupServerService.GetCountryById(stockRecordItem.DispatchCountryId.Value).ToDto();

            if (stockRecordItem.PreferenceCodeId.HasValue)
                stockRecordItemDto.PreferenceCode = m_LookupServerService.GetPreferenceCodeLookupById(stockRecordItem.PreferenceCodeId.Value).ToDto();

            if (stockRecordItem.ValuationMethodCodeId.HasValue)
                stockRecordItemDto.ValuationMethodCode = m_LookupServerService.GetValuationMethodById(stockRecordItem.ValuationMethodCodeId.Value).ToDto();

            if (stockRecordItem.ValuationAdjustmentCodeId.HasValue)
                stockRecordItemDto.ValuationAdjustmentCode = m_LookupServerService.GetValuationAdjustmentById(stockRecordItem.ValuationAdjustmentCodeId.Value).ToDto();

            if (stockRecordItem.VatRateId.HasValue)
                stockRecordItemDto.VatRate = m_LookupServerService.GetVatRateById(stockRecordItem.VatRateId.Value).ToDto();

            // The site's short code is read by passing the stored id as an argument alongside the
            // Id filter.
            if (stockRecordItem.WarehouseSiteId.HasValue)
                stockRecordItemDto.WarehouseSiteShortCode = m_LookupService.GetSingleLookup<IWarehouseSiteLookup>("Id = '{0}'", stockRecordItem.WarehouseSiteId).ShortCode;

            //mapping the owner
            stockRecordItemDto.Owner = MapStockParty(stockRecordItem.Owner);

            //mapping the depositor
            stockRecordItemDto.Depositor = MapStockParty(stockRecordItem.Depositor);

            //mapping the stockRecordItemDto.StockItemAiStatements
            stockRecordItemDto.StockItemAiStatements = MapStockAiStatements(stockRecordItem.StockItemAiStatements);

            //mapping the stockRecordItemDto.StockItemDocuments
            stockRecordItemDto.StockItemDocuments = MapStockDocuments(stockRecordItem.StockItemDocuments);

            //mapping the stockRecordItemDto.StockRemovals
            stockRecordItemDto.StockRemovals = MapStockRemovals(stockRecordItem.StockRemovals);

            //mapping the stockRecordItemDto.StockEvents
            stockRecordItemDto.StockEvents = MapStockEvents(stockRecordItem.StockEvents);

            // Both branches assign an AssociatedStockItemDto: a stored associated item is
            // converted through its domain form, otherwise one is built from the item's own lookup
            // values.
            if (stockRecordItem.AssociatedStockItem != null)
            {
                IAssociatedStockItem associatedStockItem = stockRecordItem.AssociatedStockItem.ToDomain(m_DomainEntitiesProvider);
                stockRecordItemDto.AssociatedStockItemDto = associatedStockItem.ToDto();

            }
            else
            {
                MapExistingStockItemValuesToAssociatedStockItem(stockRecordItemDto, stockRecordItem);
            }

            return stockRecordItemDto;
        }

        /// <summary>
        /// Builds an associated stock item whose fields are the codes of the item's current
        /// lookups, so the caller gets the same code-based view whether or not one was stored. A
        /// missing or unresolved lookup gives null; these codes are what MapAssociatedStockItem
        /// turns back into ids when the DTO is written again.
        /// </summary>
        private void MapExistingStockItemValuesToAssociatedStockItem(StockRecordItemDto itemDto, IStockRecordItemData stockRecordItemData)
        {
            IAssociatedStockItem associatedStockItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IAssociatedStockItem>();

            associatedStockItem.Currency = m_LookupServerService.GetCurrencyById(stockRecordItemData.CurrencyId)?.Code;
            associatedStockItem.DispatchCountry = stockRecordItemData.DispatchCountryId.HasValue ? m_LookupServerService.GetCountryById(stockRecordItemData.DispatchCountryId.Value)?.IsoCode : null;
            associatedStockItem.OriginCountry = stockRecordItemData.OriginCountryId.HasValue ? m_LookupServerService.GetCountryById(stockRecordItemData.OriginCountryId.Value)?.IsoCode : null;
            associatedStockItem.ValuationMethod = stockRecordItemData.ValuationMethodCodeId.HasValue ? m_LookupServerService.GetValuationMethodById(stockRecordItemData.ValuationMethodCodeId.Value)?.Code : null;
            associatedStockItem.PreferenceCode = stockRecordItemData.PreferenceCodeId.HasValue ? m_LookupServerService.GetPreferenceCodeLookupById(stockRecordItemData.PreferenceCodeId.Value)?.Code : null;
            associatedStockItem.ValuationAdjustmentCode = stockRecordItemData.ValuationAdjustmentCodeId.HasValue ? m_LookupServerService.GetValuationAdjustmentById(stockRecordItemData.ValuationAdjustmentCodeId.Value)?.Code: null;
            associatedStockItem.VatRate = stockRecordItemData.VatRateId.HasValue ? m_LookupServerService.GetVatRateById(stockRecordItemData.VatRateId.Value)?.Code : null;

            // The associated item is linked by the stock item id, not by a record-specific id.
            associatedStockItem.StockRecordItemId = stockRecordItemData.StockItemId;

            itemDto.AssociatedStockItemDto = associatedStockItem.ToDto();
        }

        private IList<StockRecordEventDto> MapStockEvents(IEnumerable<IStockEventData> stockEvents)
        {
            // ToList enumerates immediately, so every currency, type and user lookup for the
            // events happens within this call.
            return stockEvents.Select(stockEventData => MapStockEventData(stockEventData)).ToList();
        }

        private StockRecordEventDto MapStockEventData(IStockEventData stockEventData)
        {
            StockRecordEventDto stockRecordEventDto = new StockRecordEventDto();

            stockRecordEventDto.InjectFrom(stockEventData);
            stockRecordEventDto.StockRecordEventId = stockEventData.StockEventId;

            // The event type DTO is null when no lookup matches the stored type id.
            stockRecordEventDto.StockRecordEventTypeLookup = GetStockEventType(stockEventData.StockEventTypeId);

            // Currency is looked up only for a set, non-empty id, so events stored with Guid.Empty
            // get no currency.
            if (stockEventData.CurrencyId.HasValue && stockEventData.CurrencyId != Guid.Empty)
                stockRecordEventDto.Currency = m_LookupServerService.GetCurrencyById(stockEventData.CurrencyId.Value).ToDto();

            // The data-to-DTO MapStockParty returns null for a null owner, so no guard is needed
            // here.
            stockRecordEventDto.Owner = MapStockParty(stockEventData.Owner);

            IUserInformation userInformation;
            // The stored creator is a user id; its user name comes from m_UserDictionary when
            // cached, otherwise from the user service, and a found user is added to the cache.
            // When neither finds one, CreatedBy is not assigned here.
            if (m_UserDictionary.TryGetValue(stockEventData.CreatedBy, out userInformation))
                stockRecordEventDto.CreatedBy = userInformation.UserName;
            else
            {
                //get the user from the user service
                IUserInformation userInformation1 = UserServiceClient.GetUserInformationById(stockEventData.CreatedBy);
                if (userInformation1 != null)
                {
                    m_UserDictionary.Add(stockEventData.CreatedBy, userInformation1);
                    stockRecordEventDto.CreatedBy = userInformation1.UserName;
                }
            }
            return stockRecordEventDto;
        }

        private StockRecordEventTypeLookupDto GetStockEventType(Guid stockEventTypeId)
        {
            // Queries by id through the overload that takes the id as a separate argument; returns
            // null when nothing matches.
            IStockRecordEventTypeLookup stockRecordEventTypeLookup = m_LookupService.GetSingleLookup<IStockRecordEventTypeLookup>("Id = '{0}'", stockEventTypeId);
            if (stockRecordEventTypeLookup != null)
                return stockRecordEventTypeLookup.ToDto();


            return null;
        }

        /// <summary>
        /// Reverses the field renames of MapRemovalsToDataObjects and expands stored ids into DTOs.
        /// </summary>
        private List<StockRemovalDto> MapStockRemovals(IEnumerable<IStockRemovalData> stockRemovals)
        {
            var stockRemovalDtos = new List<StockRemovalDto>();
            foreach (var item in stockRemovals)
            {
                IStockRemovalData stockRemovalData = item;
                StockRemovalDto stockRemovalDto = new StockRemovalDto();
                stockRemovalDto.InjectFrom(stockRemovalData);

                stockRemovalDto.CpcCode = stockRemovalData.CustomsProcedureCode;
                stockRemovalDto.DateOfRemoval = stockRemovalData.RemovalDate;
                stockRemovalDto.Quantity = stockRemovalData.RemovalQuantity;
                stockRemovalDto.StockRemovalReference = stockRemovalData.StockReferenceNumber;
                stockRemovalDto.FinalisationTime = stockRemovalData.TimeFinalised;

                stockRemovalDto.Customer = MapStockParty(stockRemovalData.Customer);

                // RemovalState is passed straight as an id, so the state lookup runs for every
                // removal.
                stockRemovalDto.State = m_LookupServerService.GetStockRemovalStateLookupById(stockRemovalData.RemovalState).ToDto();

                stockRemovalDto.ExceptionDetail = stockRemovalData.ExceptionMessage;

                //get the associated declaration
                if (stockRemovalData.DeclarationId.HasValue)
                {
                    // GB declaration identifiers are built by creating the declaration entity for
                    // the stored id and asking the provider for its identifier; the CDS
                    // identifiers below are made directly from the type and id.
                    IGbDeclaration gbdeclaration = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclaration>(stockRemovalData.DeclarationId.Value);
                    stockRemovalDto.DeclarationIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(gbdeclaration).ToDto();
                }

                //get the associated declaration item
                if (stockRemovalData.DeclarationItemId.HasValue)
                {
                    IGbDeclarationItem gbdeclarationItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationItem>(stockRemovalData.DeclarationItemId.Value);
                    stockRemovalDto.DeclarationItemIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(gbdeclarationItem).ToDto();
                }

                //get the associated cds declaration
                if (stockRemovalData.CdsDeclarationId.HasValue)
                {
                    stockRemovalDto.CdsDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Cds.ICdsDeclaration>(stockRemovalData.CdsDeclarationId.Value).ToDto();
                }

                //get the associated cds declaration item
                if (stockRemovalData.CdsDeclarationItemId.HasValue)
                {
                    stockRemovalDto.CdsDeclarationItemIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Cds.ICdsDeclarationItem>(stockRemovalData.CdsDeclarationItemId.Value).ToDto();
                }

                if (stockRemovalData.WarehouseValueCurrencyId.HasValue)
                {
                    // The warehouse value currency uses the filter-string lookup, so an unmatched
                    // id leaves the DTO's currency null.
                    var currency = m_LookupService.GetSingleLookup<ICurrencyLookup>(string.Format("Id = '{0}'", stockRemovalData.WarehouseValueCurrencyId.Value));
                    stockRemovalDto.WarehouseValueCurrency = currency != null ? currency.ToDto() : null;
                }


                // Comparing a nullable Guid with null is the same test as HasValue.
                if (stockRemovalData.DestinationCountryId != null)
                    stockRemovalDto.Destination = m_LookupServerService.GetCountryById(stockRemovalData.DestinationCountryId.Value).ToDto();

                stockRemovalDtos.Add(stockRemovalDto);
            }
            return stockRemovalDtos;
        }

        private List<StockItemDocumentDto> MapStockDocuments(IEnumerable<IStockItemDocumentData> stockDocuments)
        {
            var stockItemDocumentDtos = new List<StockItemDocumentDto>();
            foreach (var item in stockDocuments)
            {
                IStockItemDocumentData stockItemDocumentData = item;
                StockItemDocumentDto stockItemDocumentDto = new StockItemDocumentDto();
                stockItemDocumentDto.InjectFrom(stockItemDocumentData);

                if (item.Quantity.HasValue)
                {
                    // Quantity is converted back to the DTO's numeric type; an absent quantity is
                    // not assigned here.
                    stockItemDocumentDto.Quantity = Convert.ToDecimal(item.Quantity.Value);
                }


                stockItemDocumentDtos.Add(stockItemDocumentDto);
            }
            return stockItemDocumentDtos;
        }

        /// <summary>
        /// AI statements have no renamed fields, so InjectFrom alone maps each one.
        /// </summary>
        private List<StockItemAiStatementDto> MapStockAiStatements(IEnumerable<IStockItemAiStatementData> stockAiStatements)
        {
            var stockItemAiStatementDtos = new List<StockItemAiStatementDto>();
            foreach (var item in stockAiStatements)
            {
                IStockItemAiStatementData aiStatementData = item;
                StockItemAiStatementDto aiStatementDto = new StockItemAiStatementDto();
                aiStatementDto.InjectFrom(aiStatementData);

                stockItemAiStatementDtos.Add(aiStatementDto);
            }
            return stockItemAiStatementDtos;
        }

        /// <summary>
        /// Data-to-DTO overload of MapStockParty: null in gives null out, and the country DTO is
        /// set only when the stored CountryId resolves to a lookup.
        /// </summary>
        private StockPartyDto MapStockParty(IStockPartyData stockParty)
        {
            if (stockParty == null) return null;

            StockPartyDto stockPartyDto = new StockPartyDto();
            stockPartyDto.InjectFrom(stockParty);
            ICountryLookup countryLookup = m_LookupServerService.GetCountryById(stockParty.CountryId);
            if (countryLookup != null)
                stockPartyDto.Country = countryLookup.ToDto();
            return stockPartyDto;
        }
    }
}
