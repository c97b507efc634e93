/*
 * Client-side wrapper that turns calls on customs warehouse domain objects into service requests
 * and turns the replies back into domain objects. Each operation method builds a request contract,
 * often through a static DTO mapper, opens a short-lived proxy from the inherited
 * GetDisposableProxy, makes one channel call and disposes the proxy when its using block ends.
 * Replies are mapped back with the provider given to the constructor, which is the only instance
 * state and is shared by all mappings. Methods need no particular call order, because none keeps a
 * channel open between calls. ImportExternalRemovalData is the exception to the plain pattern: it
 * sends its request fields through an endpoint behaviour and passes only the stream as the call
 * body.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel.Description;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Server.Client.RequestInspector;
using Microsoft.Practices.ObjectBuilder2;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Server.Client.CustomsWarehousingService
{
    /// <summary>
    /// Proxy client for accessing the <see cref="ICustomsWarehousingService"/> service.
    /// </summary>
    public class CustomsWarehousingServiceClient : ServiceClient<ICustomsWarehousingService>, ICustomsWarehousingServiceClient
    {
        /// <summary>
        /// The domain entities provider for converting dto back to objects
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Static logger shared by all instances. Inside a static field initializer,
        /// GetCurrentMethod returns the type initializer, so DeclaringType resolves to this class.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomsWarehousingServiceClient" /> class.
        /// </summary>
        /// <param name="configurationEndPointName">The name of the endpoint to use for initializing the client.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider, used for constructing dto.</param>
        /// <example>
        /// var client = new CustomsWarehousingServiceClient("CustomsWarehousingServiceEndPoint");
        /// </example>
        public CustomsWarehousingServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // Records which configured endpoint this instance was built for, at debug level only.
            Logger.DebugFormat("Creating a new CustomsWarehousingService using endpoint name:[{0}]",
                               configurationEndPointName);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomsWarehousingServiceClient"/> class.
        /// </summary>
        /// <param name="configurationEndPointName">Name of the configuration endpoint.</param>
        /// <param name="credential">The credential used to get service access.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider, used for constructing dto.</param>
        public CustomsWarehousingServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {
            // Same state as the endpoint-only constructor. The credential goes only to the base
            // class, so this class never reads it again.
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new CustomsWarehousingService using endpoint name:[{0}]",
                               configurationEndPointName);
        }

        /// <summary>
        /// Maintains (Create/Update) the stock record based upon the stock reference number of the 
        /// Stock header against in the into warehouse summary domain object.
        /// </summary>
        /// <param name="intoWarehouseSummary">The into warehouse summary.</param>
        public void MaintainStockRecord(IIntoWarehouseSummary intoWarehouseSummary)
        {
            // The using block disposes the proxy when the block ends, even if the mapper or the
            // channel call throws.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The mapping to a DTO runs after the proxy is opened, so a failure in
                // IntoWarehouseSummaryDtoMapper still goes through disposal.
                var maintainStockRecordRequest = new MaintainStockRecordRequest
                                                 {
                                                     IntoWarehouseSummary =
                                                         IntoWarehouseSummaryDtoMapper.ToDto(
                                                         intoWarehouseSummary)
                                                 };

                // Whatever the channel call returns is discarded, so callers get no confirmation
                // beyond the absence of an exception.
                disposableProxy.Channel.MaintainStockRecord(maintainStockRecordRequest);
            }
        }

        /// <summary>
        /// Gets the stockrecord from unique stockheader identifier.
        /// </summary>
        /// <param name="stockHeaderId">The stock header id.</param>
        /// <returns>The StockRecord object.</returns>
        public IStockRecord GetStockHeader(Guid stockHeaderId)
        {
            // Declared outside the using block so the reply can be mapped after the proxy has been
            // disposed. This keeps the channel open only for the call itself.
            GetStockHeaderResponse response;

            // The request is built before the proxy is opened, so nothing here can fail while a
            // channel is held.
            var getStockHeaderRequest = new GetStockHeaderRequest { StockHeaderId = stockHeaderId };

            // Proxy scope covers only the single service call.
            using (var disposableProxy = GetDisposableProxy())
            {
                response = disposableProxy.Channel.GetStockHeader(getStockHeaderRequest);
            }

            // A missing StockHeader becomes null rather than an exception. Otherwise
            // StockRecordDtoMapper builds an IStockRecord from the DTO with the shared provider.
            return response.StockHeader == null
                       ? null
                       : StockRecordDtoMapper.ToDomain(response.StockHeader, m_DomainEntitiesProvider);
        }

        /// <summary>
        /// Gets all the sites associated to the warehouse authorisation from the database.
        /// </summary>
        /// <param name="warehouseAuthorisationCode">The authorisation code of the site to retrieve.</param>
        /// <returns>
        /// Collection of ISite, or null
        /// </returns>
        public IList<ISite> GetAllSitesForWarehouseAuthorisation(string warehouseAuthorisationCode)
        {
            // Declared outside the using block so that mapping runs after disposal, the same
            // layout as GetStockHeader.
            GetAllSitesForWarehouseAuthorisationResponse response;

            // The authorisation code goes to the service as given. No trimming or null check is
            // done here.
            var getAllSitesForWarehouseAuthorisationRequest = new GetAllSitesForWarehouseAuthorisationRequest
                                                              {
                                                                  WarehouseAuthorisationCode =
                                                                      warehouseAuthorisationCode
                                                              };

            // One proxy per call; nothing is cached between calls.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The reply's Sites collection is the only field read.
                response = disposableProxy.Channel.GetAllSitesForWarehouseAuthorisation(getAllSitesForWarehouseAuthorisationRequest);
            }

            // A null Sites collection yields null, not an empty list, so callers must check for
            // null. Non-null collections are mapped item by item in their original order, for
            // example two site DTOs give a two-element list of ISite.
            return response.Sites == null
                       ? null
                       : response.Sites.Select(site => CustomsWarehouseSiteDtoMapper.ToDomain(site, m_DomainEntitiesProvider)).ToList();
        }

        /// <summary>
        /// Gets the site associated to the warehouse authorisation from the database.
        /// </summary>
        /// <param name="warehouseAuthorisationCode">The authorisation code of the site to retrieve.</param>
        /// <param name="siteShortCode">The site short code of the site to retrieve.</param>
        /// <returns>
        /// The ISite, or null
        /// </returns>
        public ISite GetWarehouseSite(string warehouseAuthorisationCode, string siteShortCode)
        {
            // Held outside the using block so the conversion happens after the channel is
            // released.
            GetSiteResponse response;

            // Both codes travel together, and the site short code is sent alongside the
            // authorisation code it belongs to.
            var getSiteRequest = new GetSiteRequest
                                 {
                                     WarehouseAuthorisationCode = warehouseAuthorisationCode,
                                     SiteShortCode = siteShortCode
                                 };

            // The channel operation is named GetWarehouseSite while its request type is
            // GetSiteRequest; both names are used as they stand.
            using (var disposableProxy = GetDisposableProxy())
            {
                // Only WarehouseSite is read from the reply.
                response = disposableProxy.Channel.GetWarehouseSite(getSiteRequest);
            }

            // Null from the service becomes null here, and otherwise the same
            // CustomsWarehouseSiteDtoMapper used for site lists performs the mapping.
            return response.WarehouseSite == null ? null : CustomsWarehouseSiteDtoMapper.ToDomain(response.WarehouseSite, m_DomainEntitiesProvider);
        }


        /// <summary>
        /// Gets the stock records matching the query.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="key">The key.</param>
        /// <returns>The stock summaries</returns>
        public List<IWarehouseStockSummary> GetStockRecords(ISequoiaQuery query, int key)
        {
            // Created before the call so that a reply with no list still produces an empty,
            // non-null result.
            var results = new List<IWarehouseStockSummary>();

            // Declared outside the using block; the summaries are mapped after the proxy is
            // disposed.
            GetStockRecordsResponse response;

            // The query is converted inside the using block, so a mapping failure there still
            // releases the proxy.
            using (var disposableProxy = GetDisposableProxy())
            {
                // Key is passed through unchanged next to the mapped query; this method does not
                // interpret it.
                response =
                    disposableProxy.Channel.GetStockRecords(
                        new GetStockRecordsRequest { SequoiaQuery = SequoiaQueryDtoMapper.ToDto(query), Key = key });
            }

            // A null list means no results. Callers then receive the empty list created above,
            // never null.
            if (response.WarehouseStockSummaryList != null)
            {
                // Each summary DTO is mapped and appended in the order received, so three
                // summaries in the reply give three entries in the same order.
                response.WarehouseStockSummaryList.ForEach(
                    x =>
                    results.Add(WarehouseStockSummaryDtoMapper.ToDomain(x, m_DomainEntitiesProvider)));
            }

            // The list is always non-null, unlike GetAllSitesForWarehouseAuthorisation, which can
            // return null.
            return results;
        }

        /// <summary>
        /// Gets the stock record.
        /// </summary>
        /// <param name="stockReferenceNumber">The stock reference number.</param>
        /// <returns>The stock record object.</returns>
        public IStockRecord GetStockRecord(string stockReferenceNumber)
        {
            // Declared outside the using block so that conversion happens after disposal.
            GetStockRecordResponse response;

            // The lookup is by reference number string rather than by Guid, unlike GetStockHeader.
            var getStockRecordRequest = new GetStockRecordRequest { StockReferenceNumber = stockReferenceNumber };

            // Single call per proxy, like the other lookups.
            using (var disposableProxy = GetDisposableProxy())
            {
                // Only StockRecord is read from the reply.
                response = disposableProxy.Channel.GetStockRecord(getStockRecordRequest);
            }

            // Null when the service finds nothing; otherwise the same StockRecordDtoMapper path as
            // GetStockHeader.
            return response.StockRecord == null
                       ? null
                       : StockRecordDtoMapper.ToDomain(response.StockRecord,
                                                       m_DomainEntitiesProvider);
        }

        /// <summary>
        /// Saves the stock record.
        /// </summary>
        /// <param name="stockRecordToSave">The stock record to save.</param>
        /// <returns>
        /// Updated stock record
        /// </returns>
        public IStockRecord SaveStockRecord(IStockRecord stockRecordToSave)
        {
            // Holds the service's reply so it can be mapped after the proxy is released.
            SaveStockRecordResponse response;
            // The record is converted before the proxy is opened, so a mapping error leaves no
            // channel to release.
            var saveStockRecordRequest = new SaveStockRecordRequest
                                         {
                                             StockRecord = StockRecordDtoMapper.ToDto(stockRecordToSave)
                                         };
            // One proxy covers only the save call.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The reply carries the record as the service returns it after saving.
                response = disposableProxy.Channel.SaveStockRecord(saveStockRecordRequest);
            }

            // The result is built from the reply, not from stockRecordToSave, so any values the
            // service sets appear only in the returned object. A null reply record yields null.
            return response.StockRecord == null
                       ? null
                       : StockRecordDtoMapper.ToDomain(response.StockRecord, m_DomainEntitiesProvider);
        }

        /// <summary>
        /// Deletes a stock record.
        /// </summary>
        /// <param name="stockRecordId">The stock record id.</param>
        public void DeleteStockRecord(Guid stockRecordId)
        {
            // The request type is DeleteStockHeaderRequest, yet its field is named StockRecordId;
            // the Guid is passed through as given.
            var deleteStockRecordRequest = new DeleteStockHeaderRequest
            {
                StockRecordId = stockRecordId
            };

            // No reply is read, so the method has no way to report whether a record was removed.
            using (var disposableProxy = GetDisposableProxy())
            {
                // Fire-and-return call; success is signalled only by the absence of an exception.
                disposableProxy.Channel.DeleteStockRecord(deleteStockRecordRequest);
            }
        }

        /// <summary>
        /// Creates the stock removal.
        /// </summary>
        /// <param name="removalToCreate">The removal to create.</param>
        /// <returns>THe STock Removal is any.</returns>
        public IStockRemoval CreateStockRemoval(IStockRemoval removalToCreate)
        {
            // Declared outside the using block; both the removal and its item are mapped after
            // disposal.
            CreateStockRemovalResponse response;

            // Both fields are set before the proxy opens. A null StockItem on removalToCreate
            // therefore fails here with no channel open.
            var request = new CreateStockRemovalRequest
            {
                StockRemoval = StockRemovalDtoMapper.ToDto(removalToCreate),
                StockItemNumber = removalToCreate.StockItem.ItemNumber
            };

            // Proxy scope covers only the create call.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The reply can carry the removal and, separately, the stock item it was taken
                // from.
                response = disposableProxy.Channel.CreateStockRemoval(request);
            }

            // Stays null when the service returns no removal, and that null is what the caller
            // receives.
            IStockRemoval removal = null;

            // The item is only looked at when a removal came back; an item without a removal is
            // ignored.
            if (response.StockRemoval != null)
            {
                // The removal is mapped first so that the item can be attached to it afterwards.
                removal = StockRemovalDtoMapper.ToDomain(response.StockRemoval, m_DomainEntitiesProvider);
                // If the reply has no item, the removal keeps whatever StockItem the removal
                // mapper produced.
                if (response.StockItem != null)
                {
                    // Assigned after mapping, so the reply's separately returned item takes
                    // precedence over anything the removal mapper put on StockItem.
                    removal.StockItem = StockRecordItemDtoMapper.ToDomain(response.StockItem, m_DomainEntitiesProvider);
                }
            }
            // Either null or a removal, with its item replaced when the reply had one.
            return removal;
        }



        /// <summary>
        /// Gets the stock item.
        /// </summary>
        /// <param name="stockLotNumber">The stock lot number.</param>
        /// <returns>The stock record item object.</returns>
        public IStockRecordItem GetStockItem(string stockLotNumber)
        {
            // Declared outside the using block; mapping happens after release.
            GetStockItemResponse response;

            // Same lot-number input as GetStockRecordItem, but a different request contract and
            // channel operation.
            var getStockRecordItemRequest = new GetStockItemRequest { StockLotNumber = stockLotNumber };

            // One proxy per lookup.
            using (var disposableProxy = GetDisposableProxy())
            {
                // Only StockItem is read from this reply type.
                response = disposableProxy.Channel.GetStockItem(getStockRecordItemRequest);
            }

            // Null when nothing matches; otherwise StockRecordItemDtoMapper builds the item with
            // the shared provider.
            return response.StockItem == null
                       ? null
                       : StockRecordItemDtoMapper.ToDomain(response.StockItem,
                                                           m_DomainEntitiesProvider);
        }

        /// <summary>
        /// Updates the stock record item.
        /// </summary>
        /// <param name="stockRecordItemToUpdate">The stock record item to update.</param>
        /// <returns>The updated stock record item object.</returns>
        public IStockRecordItem UpdateStockRecordItem(IStockRecordItem stockRecordItemToUpdate)
        {
            // Holds the reply for mapping after the proxy closes.
            UpdateStockRecordItemResponse response;
            // The item is mapped before the proxy opens.
            var updateStockRecordItemRequest = new UpdateStockRecordItemRequest
            {
                StockRecordItem = StockRecordItemDtoMapper.ToDto(stockRecordItemToUpdate)
            };
            // Proxy scope covers only the update call.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The reply returns the item as the service holds it after the update.
                response = disposableProxy.Channel.UpdateStockRecordItem(updateStockRecordItemRequest);
            }

            // Callers should use the returned object, since the argument is not modified here.
            // Null from the service gives null.
            return response.StockRecordItem == null
                       ? null
                       : StockRecordItemDtoMapper.ToDomain(response.StockRecordItem, m_DomainEntitiesProvider);
        }

        /// <summary>
        /// Get Stockrecorditem from stock lot number.
        /// </summary>
        /// <param name="stockLotNumber">Stock Lot Number</param>
        /// <returns>The stock record item if any.</returns>
        public IStockRecordItem GetStockRecordItem(string stockLotNumber)
        {
            // Declared outside the using block; conversion runs after disposal.
            GetStockRecordItemResponse response;

            // Same lot-number field as GetStockItem, sent through GetStockRecordItemRequest.
            var getStockRecordItemRequest = new GetStockRecordItemRequest { StockLotNumber = stockLotNumber };

            // One proxy per lookup.
            using (var disposableProxy = GetDisposableProxy())
            {
                // Reads StockRecordItem, where GetStockItem reads StockItem.
                response = disposableProxy.Channel.GetStockRecordItem(getStockRecordItemRequest);
            }

            // Null in, null out; otherwise the same item mapper as the other item lookups.
            return response.StockRecordItem == null
                       ? null
                       : StockRecordItemDtoMapper.ToDomain(response.StockRecordItem, m_DomainEntitiesProvider);
        }

        /// <summary>
        /// Generates the removal declarations.
        /// </summary>
        public int GenerateRemovalDeclarations()
        {
            // The return sits inside the using block, so the count is read before the proxy is
            // disposed.
            using (var disposableProxy = GetDisposableProxy())
            {
                // An empty request carries no metadata list. The value returned is the service's
                // StockRemovalsProcessed count.
                return disposableProxy.Channel.GenerateRemovalDeclarations(
                    new GenerateRemovalDeclarationsRequest()).StockRemovalsProcessed;
            }
        }

        /// <summary>
        /// Generates the removal declarations.
        /// </summary>
        public int GenerateRemovalDeclarations(IList<RemovalMetaData> metadata)
        {

            // Each metadata entry becomes one DTO carrying its two mapped identifiers, so three
            // entries give a three-element list. An empty list is still sent, and a null list
            // makes Select throw before any proxy is opened.
            var dtoList = metadata.Select(item => new RemovalMetaDataDto
                                                 {
                                                     StockHeaderIdentifier = EntityIdentifierDtoMapper.ToDto(item.StockHeaderIdentifier),
                                                     StockRemovalIdentifier = EntityIdentifierDtoMapper.ToDto(item.StockRemovalIdentifier),
                                                 }).ToList();

            // The proxy is opened only after all identifiers have been mapped.
            using (var disposableProxy = GetDisposableProxy())
            {
                // Same channel operation as the parameterless overload, now with
                // RemovalMetaDataList set. The method returns the service's processed count.
                return disposableProxy.Channel.GenerateRemovalDeclarations(
                    new GenerateRemovalDeclarationsRequest { RemovalMetaDataList = dtoList }).StockRemovalsProcessed;
            }
        }

        /// <summary>
        /// Saves the stock adjustment.
        /// </summary>
        /// <param name="stockAdjustment">The stock adjustment.</param>
        /// <returns>The saved StockRecordEvent.</returns>
        public IStockRecordEvent CreateStockAdjustment(IStockRecordEvent stockAdjustment)
        {
            // Declared outside the using block; the reply event is mapped after release.
            CreateStockAdjustmentResponse response;

            // Unlike CreateStockRemoval, the request is built inside this block. A null StockItem
            // on stockAdjustment therefore throws while the proxy is open, and disposal still
            // runs.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The item number is taken from the adjustment's StockItem and sent alongside the
                // event DTO.
                response =
                    disposableProxy.Channel.CreateStockAdjustment(
                        new CreateStockAdjustmentRequest
                        {
                            StockRecordEvent = StockRecordEventDtoMapper.ToDto(stockAdjustment),                            
                            StockItemNumber = stockAdjustment.StockItem.ItemNumber
                        });
            }

            // Early null return when the service returns no event.
            if (response.StockRecordEvent == null)
            {
                // Callers must handle null here.
                return null;
            }

            // The returned event comes from the reply, not from the argument.
            return StockRecordEventDtoMapper.ToDomain(response.StockRecordEvent, m_DomainEntitiesProvider);
        }

        /// <summary>
        /// Gets the stock event.
        /// </summary>
        /// <param name="stockRecordEvenEntityIdentifier">The stock record even entity identifier.</param>
        /// <returns>
        /// IStockRecordItem
        /// </returns>
        public IStockRecordItem GetStockEvent(IEntityIdentifier stockRecordEvenEntityIdentifier)
        {
            // The reply is read after the using block ends.
            GetStockEventResponse response;
            // The identifier is mapped inside the block, so a mapping failure still disposes the
            // proxy.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The event identifier goes out as StockRecordEventIdentifier.
                response =
                    disposableProxy.Channel.GetStockEvent(
                        new GetStockEventRequest
                        {
                            StockRecordEventIdentifier =
                                EntityIdentifierDtoMapper.ToDto(stockRecordEvenEntityIdentifier)
                        });
            }

            // Although the lookup is by event identifier, the reply field and the return type are
            // a stock record item.
            if (response.StockRecordItem == null)
            {
                // Null signals that the service returned no item.
                return null;
            }

            // Mapped with the same StockRecordItemDtoMapper as the direct item lookups.
            return StockRecordItemDtoMapper.ToDomain(response.StockRecordItem, m_DomainEntitiesProvider);
        }

        /// <summary>
        /// Finds the stock removals.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <returns>I list of stock removal find</returns>
        public IList<IStockRemovalFind> FindStockRemovals(ISequoiaQuery query, int key)
        {
            // Created up front so that a reply with no results still gives an empty, non-null
            // list.
            IList<IStockRemovalFind> results = new List<IStockRemovalFind>();

            // Declared outside the using block; the results are mapped after disposal.
            FindStockRemovalsResponse response;

            // The query is mapped inside the block, the same as GetStockRecords.
            using (var disposableProxy = GetDisposableProxy())
            {
                // Key is forwarded unchanged; this method gives it no meaning.
                response =
                    disposableProxy.Channel.FindStockRemovals(
                        new FindStockRemovalsRequest { Query = SequoiaQueryDtoMapper.ToDto(query), Key = key });
            }

            // Null FindResults leaves the list empty.
            if (response.FindResults != null)
            {
                // Results are mapped in the order the service sent them.
                response.FindResults.ForEach(
                    x =>
                    results.Add(StockRemovalFindDtoMapper.ToDomain(x, m_DomainEntitiesProvider)));
            }

            // Always non-null.
            return results;
        }

        /// <summary>
        /// Resets the state of the removal.
        /// </summary>
        /// <param name="stockRemovalId">The stock removal identifier.</param>
        /// <returns>
        /// The stock removal with reset status.
        /// </returns>
        public IStockRemoval ResetRemovalState(Guid stockRemovalId)
        {
            // The identifier is built by hand rather than through EntityIdentifierDtoMapper.
            // EntityType is the full type name of IStockRemoval as Type.ToString returns it, and
            // EntityId is the given Guid.
            var request = new ResetRemovalStateRequest
                              {
                                  RemovalIdentity =
                                      new Service.Contracts.Events.Dto.EntityIdentifierDto
                                          {
                                              EntityId = stockRemovalId,
                                              EntityType = typeof(IStockRemoval).ToString()
                                          }
                              };
            // The mapping happens inside this block, so the proxy stays open until the conversion
            // completes.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The reply is used directly, with no null checks on the reply or its
                // StockRemoval.
                var response = disposableProxy.Channel.ResetRemovalState(request);
                // The returned removal shows the state the service reports after the reset.
                return StockRemovalDtoMapper.ToDomain(response.StockRemoval, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Removes a known removal from the database.
        /// </summary>
        /// <param name="removalIdentifier">The removal identifier.</param>
        public void DeleteRemoval(IEntityIdentifier removalIdentifier)
        {
            // The identifier is mapped before the proxy opens.
            var request = new DeleteRemovalRequest
            {
                StockRemovalIdentifier = EntityIdentifierDtoMapper.ToDto(removalIdentifier)
            };

            // No reply is read; success means only that no exception was thrown.
            using (var disposableProxy = GetDisposableProxy())
            {
                // One channel call per proxy, as elsewhere.
                disposableProxy.Channel.DeleteRemoval(request);
            }
        }

        /// <summary>
        /// Gets the stock removal.
        /// </summary>
        /// <param name="entityIdentifier">The entity identifier.</param>
        /// <returns>
        /// IStockRecordItem
        /// </returns>
        public IStockRecordItem GetStockRemoval(IEntityIdentifier entityIdentifier)
        {
            // Declared outside the using block for mapping after release.
            GetStockRemovalResponse response;
            // The identifier is mapped inside the block.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The request field is EntityIdentifier, and the reply carries a stock record
                // item.
                response =
                    disposableProxy.Channel.GetStockRemoval(
                        new GetStockRemovalRequest
                        {
                            EntityIdentifier = EntityIdentifierDtoMapper.ToDto(entityIdentifier)
                        });
            }

            // Null when the service returns no item.
            if (response.StockRecordItem == null)
            {
                // Callers must handle null.
                return null;
            }

            // The same item mapper as GetStockEvent.
            return StockRecordItemDtoMapper.ToDomain(response.StockRecordItem, m_DomainEntitiesProvider);
        }

        /// <summary>
        /// Updates the stock removal.
        /// </summary>
        /// <param name="stockRemoval">The stock removal.</param>
        public void UpdateStockRemoval(IStockRemoval stockRemoval)
        {
            // No value comes back, so callers that need the updated removal must fetch it again.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The removal is mapped inside the block, so a mapper failure still disposes the
                // proxy.
                disposableProxy.Channel.UpdateStockRemoval(
                    new UpdateStockRemovalRequest { StockRemoval = StockRemovalDtoMapper.ToDto(stockRemoval) });
            }
        }

        /// <summary>
        /// Gets the removals associated to declaration.
        /// </summary>
        /// <param name="declarationId">The declaration identifier.</param>
        /// <returns>
        /// The stock record containing the modified declaration if any (null if not found).
        /// </returns>
        public IStockRecord GetRemovalsAssociatedToDeclaration(IEntityIdentifier declarationId)
        {
            // Declared outside the using block; the record is mapped after disposal.
            GetRemovalsAssociatedToDeclarationResponse response;
            // The declaration identifier is mapped inside the block.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The service answers with a stock record rather than a list of removals.
                response =
                    disposableProxy.Channel.GetRemovalsAssociatedToDeclaration(
                        new GetRemovalsAssociatedToDeclarationRequest
                        {
                            EntityIdentifier = EntityIdentifierDtoMapper.ToDto(declarationId)
                        });
            }

            // A null record means nothing was found, matching the documented null result.
            if (response.StockRecord == null)
            {
                // Callers must check for null.
                return null;
            }

            // Mapped with StockRecordDtoMapper like the other record lookups.
            return StockRecordDtoMapper.ToDomain(response.StockRecord, m_DomainEntitiesProvider);

        }

        /// <summary>
        /// Finalises the removals associated to declaration.
        /// </summary>
        /// <param name="declarationIdentifier">The declaration identifier.</param>
        /// <param name="finalisationTime">The finalisation time.</param>
        public void FinaliseRemovalsAssociatedToDeclaration(IEntityIdentifier declarationIdentifier, DateTime finalisationTime)
        {
            // The request is built and sent in one expression inside the block.
            using (var disposableProxy = GetDisposableProxy())
            {
                // finalisationTime is passed unchanged as FinalisedTime, and no reply is read.
                disposableProxy.Channel.FinaliseRemovalsAssociatedToDeclaration(
                    new FinaliseRemovalsAssociatedToDeclarationRequest
                    {
                        EntityIdentifier =
                            EntityIdentifierDtoMapper.ToDto(declarationIdentifier),
                        FinalisedTime = finalisationTime
                    });
            }
        }

        /// <summary>
        /// Sends the mapped declaration identifier to the service's unlink operation and reads no
        /// reply. Its failures surface only as exceptions from the channel call.
        /// </summary>
        public void UnlinkRemovalsFromDeclaration(IEntityIdentifier declarationIdentifier)
        {
            // One proxy covers only the unlink call.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The identifier is sent as DeclarationIdentifier, a different field name from the
                // other declaration requests.
                disposableProxy.Channel.UnlinkRemovalsFromDeclaration(
                    new UnlinkRemovalsFromDeclarationRequest
                    {
                        DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(declarationIdentifier)
                    });
            }
        }

        /// <summary>
        /// Gets the duty vat liability report.
        /// </summary>
        /// <param name="stockItemIds">The stock item ids.</param>
        public IList<IDutyVatLiabilityReportRow> GetDutyVatLiabilityReport(IList<Guid> stockItemIds)
        {
            // Starts empty so that a missing reply or missing rows give an empty list.
            IList<IDutyVatLiabilityReportRow> reportResponse = new List<IDutyVatLiabilityReportRow>();
            // The rows are mapped inside this block, so the proxy stays open during conversion.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The Guid list is sent as given, with no mapping.
                var response = disposableProxy.Channel.GetDutyVatLiabilityReport(new GetDutyVatLiabilityReportRequest { StockItemIds = stockItemIds });
                // Checks the reply object itself as well as its rows, unlike most methods in this
                // class.
                if (response != null && response.ReportRows != null)
                {
                    // Rows are appended in the order received.
                    response.ReportRows.ForEach(
                        x =>
                        reportResponse.Add(DutyVatLiabilityReportRowDtoMapper.ToDomain(x, m_DomainEntitiesProvider)));
                }
            }
            // Always non-null.
            return reportResponse;
        }

        /// <summary>
        /// Gets the audit report.
        /// </summary>
        /// <param name="stockRecordIdentifier">The stock record identifier.</param>
        public IList<IAuditReportRow> GetAuditReport(IEntityIdentifier stockRecordIdentifier)
        {
            // Starts empty for the same reason as the duty and VAT report.
            IList<IAuditReportRow> reportResponse = new List<IAuditReportRow>();
            // The proxy remains open while the rows are converted.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The stock record identifier is sent in the field named StockHeaderIdentifier.
                var response = disposableProxy.Channel.GetAuditReport(new GetAuditReportRequest { StockHeaderIdentifier = EntityIdentifierDtoMapper.ToDto(stockRecordIdentifier) });
                // A null reply or null rows leave the list empty.
                if (response != null && response.AuditReportRows != null)
                {
                    // One report row per DTO, in reply order.
                    response.AuditReportRows.ForEach(
                        x =>
                        reportResponse.Add(AuditReportRowDtoMapper.ToDomain(x, m_DomainEntitiesProvider)));
                }
            }
            // Always non-null.
            return reportResponse;
        }

        /// <summary>
        /// Creates a new duty paid stock record
        /// </summary>
        public void CreateDutyPaidStockRecord(IStockRecord stockRecord)
        {
            // No reply is read, so the created record is not returned to the caller.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The record is converted by the same StockRecordDtoMapper used by
                // SaveStockRecord.
                disposableProxy.Channel.CreateDutyPaidStockRecord(
                    new CreateDutyPaidStockRecordRequest { StockRecord = StockRecordDtoMapper.ToDto(stockRecord) });
            }
        }

        /// <summary>
        /// Creates the change owner event.
        /// </summary>
        /// <param name="stockRecordEvent">The stock record event.</param>
        /// <returns>Change owner record event</returns>
        public IStockRecordEvent CreateChangeOwnerEvent(IStockRecordEvent stockRecordEvent, int stockItemNumber)
        {
            // Both the request and the mapping of the reply happen while the proxy is open.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The item number comes from the parameter rather than from the event's StockItem,
                // unlike CreateStockAdjustment.
                var response = disposableProxy.Channel.CreateChangeOwnerEvent(
                    new CreateChangeOwnerEventRequest
                        {
                            StockItemNumber = stockItemNumber, 
                            StockRecordEvent =
                        StockRecordEventDtoMapper.ToDto(stockRecordEvent)
                        });

                // Guards against both a null reply and a null event.
                if (response != null && response.StockRecordEvent != null)
                {
                    // The result is built from the reply, not from the argument.
                    return StockRecordEventDtoMapper.ToDomain(response.StockRecordEvent, m_DomainEntitiesProvider);
                }

                // Null when the service returned nothing usable.
                return null;
            }
        }

        /// <summary>
        /// Links the FSD to reported stock removals.
        /// </summary>
        /// <param name="fsdIdentifier">The FSD identifier.</param>
        /// <param name="stockRemovalDeclarationIdentifiers">The stock removal declaration identifiers.</param>
        public void LinkFsdToReportedStockRemovals(IEntityIdentifier fsdIdentifier,
            IList<IEntityIdentifier> stockRemovalDeclarationIdentifiers)
        {
            // Both identifier mappings run inside this block. A null list therefore makes Select
            // throw while the proxy is open, and disposal still happens.
            using (var disposableProxy = GetDisposableProxy())
            {
                // Each declaration identifier is mapped one to one, keeping the list order.
                disposableProxy.Channel.LinkFsdToReportedStockRemovals(
                    new LinkFsdToReportedStockRemovalsRequest
                        {
                            FsdDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(fsdIdentifier),
                            ReportedCfspDeclarationList =
                                stockRemovalDeclarationIdentifiers.Select(x => EntityIdentifierDtoMapper.ToDto(x)).
                                ToList()
                        });
            }
        }

        /// <summary>
        /// Gets the stock removal report items.
        /// </summary>
        /// <param name="stockRemovalIdentifiers">The stock removal identifiers.</param>
        public IList<IStockRemovalReportItem> GetStockRemovalReportItems(IList<IEntityIdentifier> stockRemovalIdentifiers)
        {
            // The proxy stays open while the report items are mapped.
            using (var disposableProxy = GetDisposableProxy())
            {
                // Each removal identifier becomes one DTO, in list order.
                var response = disposableProxy.Channel.GetStockRemovalReportItems(new GetStockRemovalReportItemsRequest { StockRemovalIdentifiers = stockRemovalIdentifiers.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList() });

                // Returns an empty list instead of null when the reply has no items.
                return (response.ReportItems == null) ? new List<IStockRemovalReportItem>() :
                                                        response.ReportItems.Select(x => StockRemovalReportItemDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();
            }
        }

        /// <summary>
        /// Gets the product codes.
        /// </summary>
        /// <param name="depositorIdentifier">The depositor identifier.</param>
        /// <param name="siteIdentifier">The site identifier.</param>
        public IList<IStockItemProductCode> GetProductCodes(IEntityIdentifier depositorIdentifier, IEntityIdentifier siteIdentifier)
        {
            // The mapping of the reply happens inside the block.
            using (var disposableProxy = GetDisposableProxy())
            {
                // Depositor and site are both required identifiers and are mapped the same way.
                var response = disposableProxy.Channel.GetProductCodes(new GetProductCodesRequest
                {
                    Depositor = EntityIdentifierDtoMapper.ToDto(depositorIdentifier),
                    Site = EntityIdentifierDtoMapper.ToDto(siteIdentifier)
                });

                // An empty list, never null, when the service returns no codes.
                return (response.ProductCodes == null) ? new List<IStockItemProductCode>() :
                                                    response.ProductCodes.Select(x => StockItemProductCodeDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();
            }
        }

        /// <summary>
        /// Gets the available stock items.
        /// </summary>
        /// <param name="depositorIdentifier">The depositor identifier.</param>
        /// <param name="siteIdentifier">The site identifier.</param>
        /// <param name="productCode">The product code.</param>
        /// <returns>IList of IStockRecordItem</returns>
        public IList<IStockRecordItem> GetAvailableStockItems(IEntityIdentifier depositorIdentifier, IEntityIdentifier siteIdentifier, string productCode)
        {
            // The items are converted while the proxy is open.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The product code string is sent unchanged alongside the two mapped identifiers.
                var response = disposableProxy.Channel.GetAvailableStockItems(new GetAvailableStockItemsRequest
                {
                    Depositor = EntityIdentifierDtoMapper.ToDto(depositorIdentifier),
                    Site = EntityIdentifierDtoMapper.ToDto(siteIdentifier),
                    ProductCode = productCode
                });

                // An empty list, never null, when no items come back.
                return (response.StockItems == null) ? new List<IStockRecordItem>() :
                                                    response.StockItems.Select(x => StockRecordItemDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();
            }
        }

        /// <summary>
        /// Creates the stock removals.
        /// </summary>
        /// <param name="metadata">The metadata.</param>
        public IList<IStockRemoval> CreateStockRemovals(ICreateRemovals metadata)
        {
            using (var disposableProxy = GetDisposableProxy())
            {
                // The request is assembled by GetMappedCreateStockRemovalsRequest inside the
                // block, so a mapping failure still disposes the proxy.
                var response = disposableProxy.Channel.CreateStockRemovals(GetMappedCreateStockRemovalsRequest(metadata));

                // Item replies without a StockRemoval are dropped, so three replies with one null
                // removal give two results. A null reply collection is turned into an empty list
                // by the ?? operator, so the result is never null.
                return (response.CreatedStockRemovalsItemResponses == null
                            ? null
                            : response.CreatedStockRemovalsItemResponses.Where(x => x.StockRemoval != null).ToList().Select(x => StockRemovalDtoMapper.ToDomain(x.StockRemoval, m_DomainEntitiesProvider)).ToList()) ?? 
                            new List<IStockRemoval>();
            }
        }

        /// <summary>
        /// Maps the metadata to the correct request object.
        /// </summary>
        /// <param name="metadata">The metadata.</param>
        private CreateStockRemovalsRequest GetMappedCreateStockRemovalsRequest(ICreateRemovals metadata)
        {
            // Starts from a fresh request; every field below is copied onto it.
            var request = new CreateStockRemovalsRequest();

            // ValueInjecter's InjectFrom copies properties whose names and types match. Fields
            // whose domain and DTO types differ stay unset until they are mapped explicitly below.
            request.InjectFrom(metadata);

            // A null customer leaves request.Customer as the request's constructor left it.
            if (metadata.Customer != null)
                request.Customer = EntityIdentifierDtoMapper.ToDto(metadata.Customer);

            // The country lookup is converted only when one is present.
            if (metadata.DestinationCountry != null)
                request.DestinationCountry = CountryLookupDtoMapper.ToDto(metadata.DestinationCountry);

            // The currency lookup is converted only when one is present.
            if (metadata.WarehouseValueCurrency != null)
                request.WarehouseValueCurrency = CurrencyLookupDtoMapper.ToDto(metadata.WarehouseValueCurrency);

            // A null removal list sends no removals, but the rest of the request is still built.
            if (metadata.RemovalsToCreate != null)
            {
                // Each removal becomes one DTO, appended in the order they are enumerated.
                foreach (ICreateRemoval removalToCreate in metadata.RemovalsToCreate)
                {
                    // A new DTO per removal, so entries do not share state.
                    var removalDto = new CreateRemovalDto();
                    // Property copying follows the same name-and-type rule as the header.
                    removalDto.InjectFrom(removalToCreate);
                    // Relies on the request's RemovalsToCreate collection already existing after
                    // construction; this method never creates it.
                    request.RemovalsToCreate.Add(removalDto);
                }
            }
            // The request has matched scalars copied, the complex fields mapped when present, and
            // one DTO per removal.
            return request;
        }

        /// <summary>
        /// Gets the translator names.
        /// </summary>
        public IList<string> GetExternalRemovalTranslatorNames()
        {
            // The reply is read before the proxy is disposed.
            using (var disposableProxy = GetDisposableProxy())
            {
                // An empty request; the service decides which names to return.
                var response = disposableProxy.Channel.GetExternalRemovalTranslatorNames(new GetExternalRemovalTranslatorNamesRequest());
                // A null reply or a null name list gives an empty list. Otherwise the service's
                // list is returned as is.
                return (response == null || response.TranslatorNames == null)
                    ? new List<string>()
                    : response.TranslatorNames;
            }
        }

        /// <summary>
        /// Gets the creation date of external removal data.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        public DateTime? GetCreationDateOfExternalRemovalData(string filePath)
        {
            // The proxy closes after the date has been read.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The file path is sent unchanged for the service to interpret.
                var response = disposableProxy.Channel.GetCreationDateOfExternalRemovalData(new GetCreationDateOfExternalRemovalDataRequest { FilePath = filePath });
                // Passes the nullable date through, so null reaches the caller unchanged.
                return response.CreationDate;
            }
        }

        /// <summary>
        /// Processes the known removal row.
        /// </summary>
        /// <param name="externalRemovalRowId">The external known removal row id.</param>
        public void ProcessImportedRemovalRows(IList<IEntityIdentifier> externalRemovalRowId)
        {
            // The identifiers are mapped inside the block, so a null list throws while the proxy
            // is open, and it is still disposed.
            using (var disposableProxy = GetDisposableProxy())
            {
                // Each row identifier is mapped one to one, in list order, and no reply is read.
                disposableProxy.Channel.ProcessImportedRemovalRows(new ProcessImportedRemovalRowsRequest
                                                    {
                                                        ExternalRemovalRowIdentifiers = externalRemovalRowId.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList()
                                                    });
            }
        }

        /// <summary>
        /// Toggles the row hold status.
        /// </summary>
        /// <param name="rowToToggle">The row to toggle.</param>
        public void ToggleImportedRemovalRowHoldStatus(IEntityIdentifier rowToToggle)
        {
            // One proxy covers only the toggle call.
            using (var disposableProxy = GetDisposableProxy())
            {
                // Only the identifier is sent; the new hold status is not returned to the caller.
                disposableProxy.Channel.ToggleImportedRemovalRowHoldStatus(new ToggleImportedRemovalRowHoldStatusRequest
                                                    {
                                                        RowIdentifier = EntityIdentifierDtoMapper.ToDto(rowToToggle)
                                                    });
            }
        }

        /// <summary>
        /// Deletes the external removal data.
        /// </summary>
        /// <param name="externalRemovalDataHeaderIdentifier">The external removal data header identifier.</param>
        public void DeleteExternalRemovalData(IEntityIdentifier externalRemovalDataHeaderIdentifier)
        {
            // One proxy covers only the delete call.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The header identifier is mapped and sent, and no reply is read.
                disposableProxy.Channel.DeleteExternalRemovalData(new DeleteExternalRemovalDataRequest
                {
                    ExternalRemovalDataHeaderIdentifier = EntityIdentifierDtoMapper.ToDto(externalRemovalDataHeaderIdentifier)
                });
            }
        }

        /// <summary>
        /// Gets the external removal data.
        /// </summary>
        /// <param name="externalRemovalDataHeaderIdentifier">The external removal data header identifier.</param>
        public IExternalRemovalHeader GetExternalRemovalData(IEntityIdentifier externalRemovalDataHeaderIdentifier)
        {
            // The header is mapped while the proxy is open.
            using (var disposableProxy = GetDisposableProxy())
            {
                // Only the header identifier is sent.
                var response = disposableProxy.Channel.GetExternalRemovalData(new GetExternalRemovalDataRequest
                {
                    ExternalRemovalDataHeaderIdentifier = EntityIdentifierDtoMapper.ToDto(externalRemovalDataHeaderIdentifier)
                });
                // Read into a local so the null check and the mapping use the same value.
                var dto = response.ExternalRemovalHeader;

                // Null when the service has no such data.
                return (dto == null) ? null : ExternalRemovalHeaderDtoMapper.ToDomain(dto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Saves the external removal data.
        /// </summary>
        /// <param name="externalRemovalHeader">The external removal header.</param>
        public IExternalRemovalHeader SaveExternalRemovalData(IExternalRemovalHeader externalRemovalHeader)
        {
            // The save and its mapping both happen inside this block.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The header is converted by the same mapper that converts the reply.
                var response = disposableProxy.Channel.SaveExternalRemovalData(new SaveExternalRemovalDataRequest
                {
                    ExternalRemovalHeader = ExternalRemovalHeaderDtoMapper.ToDto(externalRemovalHeader)
                });
                // The saved header as returned by the service.
                var dto = response.ExternalRemovalHeader;

                // Null if the service returned no header; otherwise the mapped result, not the
                // argument.
                return (dto == null) ? null : ExternalRemovalHeaderDtoMapper.ToDomain(dto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Gets the next out of warehouse declaration ucr part.
        /// </summary>
        /// <param name="declarationUcr">The declaration UCR.</param>
        /// <returns>
        /// The next out of warehouse declaration ucr part
        /// </returns>
        public string GetNextDeclarationUcrPartForNonChiefStockDeclaration(string declarationUcr)
        {
            // The string is read before the proxy is disposed.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The declaration UCR is sent unchanged.
                var response = disposableProxy.Channel.GetNextDeclarationUcrPartForNonChiefStockDeclaration(new GetNextDeclarationUcrPartForNonChiefStockDeclarationRequest
                                                                                                                 {
                                                                                                                     DeclarationUcr =
                                                                                                                         declarationUcr
                                                                                                                 });
                // Returned exactly as the service supplies it, with no null handling here.
                return response.NextOutOfWarehouseDeclarationUcrPart;
            }
        }

        /// <summary>
        /// Gets the configuration for a warehouse
        /// </summary>
        /// <returns>The retrieved configuration, null if none are found</returns>
        public IAuthorisation GetWarehouseAuthorisationConfiguration(string authorisationCode)
        {
            // The authorisation is converted while the proxy is open.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The authorisation code is sent as given.
                var response =
                    disposableProxy.Channel.GetWarehouseAuthorisationConfiguration(
                        new GetWarehouseAuthorisationConfigurationRequest { AuthorisationCode = authorisationCode });

                return response.Authorisation == null
                           ? null
                           : response.Authorisation.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Finalises the removals associated to CDS declaration.
        /// </summary>
        /// <param name="cdsDeclarationIdentifier">The CDS declaration identifier.</param>
        /// <param name="finalisationDateTime">The finalisation date time.</param>
        /// <param name="movementReferenceNumber">The movement reference number.</param>
        public void FinaliseRemovalsAssociatedToCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier, DateTime finalisationDateTime, string movementReferenceNumber)
        {
            // One proxy covers only the finalise call.
            using (var disposableProxy = GetDisposableProxy())
                {
                    // The identifier goes through the ToDto extension rather than
                    // EntityIdentifierDtoMapper, and the time and movement reference number are
                    // sent unchanged.
                    disposableProxy.Channel.FinaliseRemovalsAssociatedToCdsDeclaration(
                        new FinaliseRemovalsAssociatedToCdsDeclarationRequest
                        {
                            CdsDeclarationIdentifierDto = cdsDeclarationIdentifier.ToDto(),
                            FinalisationTime = finalisationDateTime,
                            MovementReferenceNumber = movementReferenceNumber
                        });
                }
        }

        /// <summary>
        /// Resets the CDS declaration removals.
        /// </summary>
        /// <param name="cdsDeclarationIdentifier">The CDS declaration identifier.</param>
        public void ResetCdsDeclarationRemovals(IEntityIdentifier cdsDeclarationIdentifier)
        {
            // One proxy covers only the reset call.
            using (var disposableProxy = GetDisposableProxy())
            {
                // The same ToDto extension as the CDS finalise method; no reply is read.
                disposableProxy.Channel.ResetCdsDeclarationRemovals(
                        new ResetCdsDeclarationRemovalsRequest { CdsDeclarationIdentifierDto = cdsDeclarationIdentifier.ToDto() });
            }
        }

        /// <summary>
        /// Gets the removals associated to CDS declaration.
        /// </summary>
        /// <param name="cdsDeclarationIdentifier">The CDS declaration identifier.</param>
        /// <returns>Stock Record</returns>
        public IStockRecord GetRemovalsAssociatedToCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier)
        {
            // Declared outside the using block; the record is mapped after disposal.
            GetRemovalsAssociatedToCdsDeclarationResponse response;
            // The identifier is mapped inside the block.
            using (var disposableProxy = GetDisposableProxy())
            {
                // Mirrors GetRemovalsAssociatedToDeclaration but calls the CDS-specific operation.
                response =
                    disposableProxy.Channel.GetRemovalsAssociatedToCdsDeclaration(
                        new GetRemovalsAssociatedToCdsDeclarationRequest
                        {
                            EntityIdentifier = EntityIdentifierDtoMapper.ToDto(cdsDeclarationIdentifier)
                        });
            }

            // Copied into a local so it is checked and mapped once.
            var stockRecord = response.StockRecord;
            // A null record means no removals were found for the declaration.
            if (stockRecord == null)
            {
                // Callers must handle null.
                return null;
            }

            // Mapped with the same record mapper as the other stock record lookups.
            return StockRecordDtoMapper.ToDomain(stockRecord, m_DomainEntitiesProvider);            
        }

        /// <summary>
        /// Imports the external removal data.
        /// </summary>
        /// <param name="depositorIdentifier">The depositor identifier.</param>
        /// <param name="siteIdentifier">The site identifier.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="translatorName">Name of the translator.</param>
        /// <param name="fileStream">The file stream.</param>
        /// <returns>The header entity identifier of the created data</returns>
        public IEntityIdentifier ImportExternalRemovalData(IEntityIdentifier depositorIdentifier,
                                                           IEntityIdentifier siteIdentifier,
                                                           string fileName, string translatorName,
                                                           Stream fileStream)
        {
            // The channel operation takes only the stream, so depositor, site, file name and
            // translator name are carried through a RequestEndpointBehavior built around this
            // request. The identifiers are mapped before any proxy exists.
            var inspectors = new List<IEndpointBehavior>
                                 {
                                     new RequestEndpointBehavior<ImportExternalRemovalDataRequest>(
                                         new MessageInspectorRequestProvider<ImportExternalRemovalDataRequest>
                                             {
                                                 Request =
                                                     new ImportExternalRemovalDataRequest
                                                         {
                                                             DepositorIdentifier =
                                                                 EntityIdentifierDtoMapper.ToDto(
                                                                     depositorIdentifier),
                                                             SiteIdentifier =
                                                                 EntityIdentifierDtoMapper.ToDto(
                                                                     siteIdentifier),
                                                                     FileName = fileName,
                                                                     TranslatorName = translatorName
                                                         }
                                             })
                                 };

            // Only this method passes endpoint behaviours to GetDisposableProxy; every other
            // method uses the plain proxy. The stream is not disposed here, so the caller keeps
            // ownership of it.
            using (var disposableProxy = GetDisposableProxy(inspectors))
            {
                // The stream is the whole call argument.
                var response = disposableProxy.Channel.ImportExternalRemovalData(fileStream);

                // The reply's identifier points to the header of the imported data.
                var resultId = response.ExternalRemovalDataIdentifier;
                
                return resultId == null ? null : resultId.ToDomain(m_DomainEntitiesProvider);
            }
        }
    }
}
