/*
 * Serves the stock record operations of the customs warehousing service: finding a warehouse site,
 * listing and fetching stock records, saving and deleting a stock record header, creating a stock
 * removal against a stock item and fetching a stock item. Each operation maps request DTOs to
 * domain or data objects with the mapper extension methods. It reaches storage through the data
 * provider shared by the class. It maps the results back to response DTOs. Fetching a record also
 * fills associated declaration and item data through helpers in the other part of the class. A
 * delete or a removal publishes a named message ("jobLinksUpdate", "stockItemUpdated") after its
 * store write.
 */
using System;

namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.ConfigurationService;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
    using CYRETIX.Sequoia.CustomsWarehousingService.CreateStockRemovals;
    using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;


    public partial class CustomsWarehousingService : ICustomsWarehousingService
    {
        /// <summary>
        /// Fetches every site for the authorisation code from the configuration service client and
        /// keeps the first one whose short code matches the requested one. If the client returns
        /// null or no site matches, the response comes back with WarehouseSite unset rather than as
        /// a fault.
        /// </summary>
        public GetSiteResponse GetWarehouseSite(GetSiteRequest request)
        {
            var sites = WarehouseConfigurationServiceClient.GetAllSitesForAuthorisation(request.WarehouseAuthorisationCode);
            var response = new GetSiteResponse();
            if(sites is null) return response;
            // CurrentCultureIgnoreCase makes "ab1" match "AB1". When several sites match, only the
            // first in the returned order is used.
            var site = sites.FirstOrDefault(site => site.ShortCode.Equals(request.SiteShortCode, StringComparison.CurrentCultureIgnoreCase));
            if (site is not null)
            {
                response.WarehouseSite = CustomsWarehouseSiteDtoMapper.ToDto(site);
            }
            return response;
        }

        /// <summary>
        /// Passes the query, converted to its domain form, and the key to the data provider, then
        /// maps each summary to a DTO in the order returned. The list is created before the loop,
        /// so an empty result gives an empty list rather than null.
        /// </summary>
        public GetStockRecordsResponse GetStockRecords(GetStockRecordsRequest request)
        {
            Logger.Info(x => x.Message("Received request to get stock records - using key [{0}]", request.Key));
            var stockSummaries = m_CustomsWarehousingDataProvider.GetStockRecords(request.SequoiaQuery.ToDomain(), request.Key);
            var response = new GetStockRecordsResponse
            {
                WarehouseStockSummaryList = new List<WarehouseStockSummaryDto>()
            };

            foreach (IWarehouseStockSummaryData stockSummary in stockSummaries)
            {
                response.WarehouseStockSummaryList.Add(stockSummary.ToDto());
            }

            Logger.Info(x => x.Message("Returning [{0}] matching stock records", response.WarehouseStockSummaryList.Count));
            return response;
        }

        /// <summary>
        /// When no stock record matches the reference number, the response is returned with
        /// StockRecord left unset and no associated data is filled.
        /// </summary>
        public GetStockRecordResponse GetStockRecord(GetStockRecordRequest request)
        {
            Logger.Info(x => x.Message("Processing request to get Stock record matching reference number [{0}]", request.StockReferenceNumber));

            var response = new GetStockRecordResponse();

            var data = m_CustomsWarehousingDataProvider.GetStockRecord(request.StockReferenceNumber);
            if (data is null) return response;

            // StockRecord must be set before the two helpers run, because both write into
            // response.StockRecord. They read the stored data to decide what to fill.
            response.StockRecord = data.ToDto(m_DomainEntitiesProvider, m_LookupServerService, m_LookupService);
            HandleAssociatedStockDeclaration(data, response);
            HandleAssociatedStockItems(data.StockItems, response);

            return response;
        }

        /// <summary>
        /// Converts the DTO to a domain object and maps its associated declaration and items to
        /// lookups. It validates the result and only then converts it to data and updates the
        /// header. The response is built from the domain object, not re-read from the store.
        /// </summary>
        public SaveStockRecordResponse SaveStockRecord(SaveStockRecordRequest request)
        {
            Logger.Info(x => x.Message("Processing request to save Stock Record [{0}]", request.StockRecord.StockNumber));

            var stockRecordDomainObject = request.StockRecord.ToDomain(m_DomainEntitiesProvider);

            // The declaration is replaced by its lookup-mapped form only when an associated
            // declaration is present. A missing declaration or associated declaration leaves it as
            // converted.
            if (stockRecordDomainObject.StockDeclaration?.AssociatedStockDeclaration is not null)
            {
				stockRecordDomainObject.StockDeclaration = MapAssociatedStockDeclarationValuesToLookups(stockRecordDomainObject.StockDeclaration);
            }

            MapAssociatedStockItemToLookups(stockRecordDomainObject.StockItems);

            ValidateStockRecord(stockRecordDomainObject);

			// The credential is read from the current operation context at this point, whereas
			// other operations use the one captured by the constructor.
			var stockHeader = stockRecordDomainObject.ToData(m_LookupServerService, GetCredentialFromOperationContext(OperationContext.Current));

            m_CustomsWarehousingDataProvider.UpdateStockHeader(stockHeader);

            return new SaveStockRecordResponse
            {
                StockRecord = StockRecordDtoMapper.ToDto(stockRecordDomainObject)
            };
        }

        /// <summary>
        /// Looks up the job linked to the stock record before deleting it, while the record still
        /// exists. After the delete, that job's identifier is published so its links can be
        /// refreshed.
        /// </summary>
        public DeleteStockHeaderResponse DeleteStockRecord(DeleteStockHeaderRequest request)
        {
            Logger.Info(x => x.Message("Processing request to delete StockHeader with ID [{0}]", request.StockRecordId));

            var identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IStockRecord>(request.StockRecordId);
            var jobHeader = EntityLinkingServiceClient.GetJobLinkedToStockHeader(identifier);

            var stockHeaderData = m_CustomsWarehousingDataProvider.GetStockHeader(request.StockRecordId);
            // A header with one or more stock items is refused with a typed fault before anything
            // is deleted. A null or empty item list lets the delete go ahead.
            if (stockHeaderData.StockItems != null && stockHeaderData.StockItems.Any())
            {
                throw new FaultException<StockRecordPreventDeletingWhenStockItemsPresentFault>(
                    new StockRecordPreventDeletingWhenStockItemsPresentFault(),
                    new FaultReason("Stock record deletion failed. Stock record contains stock items"));
            }

            m_CustomsWarehousingDataProvider.DeleteStockRecord(request.StockRecordId);

            // When no job was linked, the record is still deleted but no message is published.
            if (jobHeader != null)
            {
                Logger.Debug(x => x.Message(string.Format("About to publish Job Links update event for JobHeaderID: [{0}]", jobHeader.Id)));
                var identifierForJobHeader = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(jobHeader);

                PublishMessageAsync("jobLinksUpdate", identifierForJobHeader);
            }

            return new DeleteStockHeaderResponse();
        }

		/// <summary>
		/// Validates the removal and loads the stock item by its number. A removal that is not duty
		/// paid gets the gross mass check. The removal is converted to data with the credential
		/// captured by the constructor and written. Then the parent stock item is updated and a
		/// stockItemUpdated message is published for it.
		/// </summary>
		public CreateStockRemovalResponse CreateStockRemoval(CreateStockRemovalRequest request)
		{
			var stockRemovalDomain = request.StockRemoval.ToDomain(m_DomainEntitiesProvider);
			ValidateStockRemoval(stockRemovalDomain);
			Logger.Info(x => x.Message("Called dataprovider to get stock item for StockItem number [{0}]", request.StockItemNumber));
			var stockItemData = m_CustomsWarehousingDataProvider.GetStockItemByStockNumber(request.StockItemNumber);
			if (!stockRemovalDomain.DutyPaid)
			{
				CheckIfGrossMassIsRequiedAndProvided(stockRemovalDomain, stockItemData);
			}
			var stockRemovalData = stockRemovalDomain.ToData(stockItemData, m_Credential, m_LookupService);
			Logger.Info(x => x.Message("Processing request to create StockRemoval for StockItem ID [{0}]", stockItemData.StockItemId));
			m_CustomsWarehousingDataProvider.CreateStockRemoval(stockRemovalData);

			// The updater receives both the item as loaded before the removal and the saved
			// removal data, so it works from the item's pre-removal state.
			var stockItemUpdater = new StockItemUpdater(m_CustomsWarehousingDataProvider);

			stockItemUpdater.UpdateParentStockItemAfterRemovalCreated(stockItemData, stockRemovalData);

			var entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IStockRecordItem>(stockItemData.StockItemId);
			PublishMessageAsync("stockItemUpdated", entityIdentifier);

			// Get an updated stock item (as the original stock item data has had its quantity updated)
			// and then use this to update the lines in the JobProgress data model.
			var updatedStockItemData = m_CustomsWarehousingDataProvider.GetStockItemByStockNumber(request.StockItemNumber);
			var mapper = new StockRecordItemDataMapper(m_LookupServerService, m_LookupService, m_CustomsWarehousingDataProvider, m_ServiceClientFactory, m_DomainEntitiesProvider);
			var stockItemDto = mapper.MapToStockRecordItemDto(updatedStockItemData);
			// The response echoes the request's removal DTO unchanged, while the stock item comes
			// from the re-read data.
			return new CreateStockRemovalResponse
			       {
				       StockRemoval = request.StockRemoval,
					   StockItem = stockItemDto,
			       };
		}

		public GetStockItemResponse GetStockItem(GetStockItemRequest request)
		{

			Logger.Info(x => x.Message("Processing request to get Stock Item [{0}]", request.StockLotNumber));

			// Drops the first character of the lot number and parses the rest as an integer. For
			// example, "A1234" gives 1234, which is passed to the data provider. A one-character
			// or non-numeric remainder makes Convert.ToInt32 throw FormatException, and a value
			// beyond int range throws OverflowException.
			var siteId = Convert.ToInt32(request.StockLotNumber.Substring(1));

			var dataEntity = m_CustomsWarehousingDataProvider.GetStockItem(siteId);
			
			var response = new GetStockItemResponse
			               {
			                    StockItem = new StockItemMapper(m_LookupServerService).MapStockItem(dataEntity)
			               };

			return response;
		}
    }
}
