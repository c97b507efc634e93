/*
 * CRM service handlers for CDS declaration item favourites, CRM documents, additional information
 * and account relationships. The two write paths turn the request into domain objects or a JSON
 * string. One delegates to CdsDeclarationItemFavouriteImpl and the other to the data provider, and
 * both then invalidate the ICdsDeclarationItemFavouriteLookup cache. The read paths take account
 * entity ids from the request, query m_CrmDataProvider, and map each record to a DTO, usually
 * through a domain object. They treat a null provider result differently: documents become an
 * empty list, additional information becomes a null list, and relationships assume a non-null
 * result.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.CrmService.CrmServiceImpl;
using CYRETIX.Sequoia.CrmService.Model;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CrmService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Events;
using System.ServiceModel;
using CYRETIX.Common.PerformanceCounters;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CrmService
{
    public partial class CrmService : ICrmService
    {
        public SaveCdsDeclarationItemsFavouritesResponse SaveCdsDeclarationItemsFavourites(SaveCdsDeclarationItemsFavouritesRequest request)
        {
            // Each favourite keeps its own SaveContext next to its mapped domain object, the same
            // pair that BuildSaveItemFavouriteContext produces.
            List<Server.Client.CrmService.SaveCdsDeclarationItemFavouriteContext> itemFavourites = request.ItemFavourites
                .Select(x => new Server.Client.CrmService.SaveCdsDeclarationItemFavouriteContext
                {
                    SaveContext = x.SaveContext,
                    ItemFavourite = x.CdsDeclarationItemFavourite.ToDomain(m_DomainEntitiesProvider)
                })
                .ToList();

            var accountIdentifier = request.AccountIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("A request has been received to process CDS Declaration Item Favourites for AccountId: [{0}].", accountIdentifier.Id));

            // A new CdsDeclarationItemFavouriteImpl is created for each request from the shared
            // entity provider and DataProvider, and the whole list is saved against the account
            // identifier.
            var itemFavouriteImpl = new CdsDeclarationItemFavouriteImpl(m_DomainEntitiesProvider, DataProvider);

            itemFavouriteImpl.SaveItemFavourite(itemFavourites, accountIdentifier);

            // The lookup cache is invalidated only after the save returns, so a save that throws
            // leaves the cache untouched.
            InvalidateLookupCache(typeof(ICdsDeclarationItemFavouriteLookup));

            return new SaveCdsDeclarationItemsFavouritesResponse();
        }


        public StoreItemFavouriteConfigurationForProcessingResponse StoreItemFavouriteConfigurationForProcessing(StoreItemFavouriteConfigurationForProcessingRequest request)
        {
            // A null request or an empty favourites list returns an empty response without calling
            // the provider or touching the cache.
            if (request == null || !request.ItemFavourites.Any())
            {
                Logger.Debug(x => x.Message("No Item Favourites found in request"));

                return new StoreItemFavouriteConfigurationForProcessingResponse();
            }

            // Each favourite is projected into a CdsItemFavouriteInformation, and the whole list
            // is serialised by Json.NET into one string. For example, two favourites become one
            // JSON array holding two objects.
            string itemFavourites = Newtonsoft.Json.JsonConvert.SerializeObject(request.ItemFavourites?.Select(x =>
                    new Server.Client.CrmService.CdsItemFavouriteInformation
                    {
                        AccountId = x.AccountId,
                        GoodsDescription = x.GoodsDescription,
                        CommodityCode = x.CommodityCode,
                        DispatchCountry = x.DispatchCountry,
                        CountryOfPreferentialOrigin = x.CountryOfPreferentialOrigin,
                        DestinationCountry = x.DestinationCountry,
                        IsExport = x.IsExport,
                        IsImport = x.IsImport,
                        OriginCountry = x.OriginCountry,
                        Preference = x.Preference,
                        ProcedureCode = x.ProcedureCode,
                        CommodityAdditionalCodes = x.CommodityAdditionalCodes,
                        ProcedureAdditionalCodes = x.ProcedureAdditionalCodes,
                    })
                .ToList());

            Logger.Debug(x => x.Message("Invoking data provider to Save CDS Declaration Item Favourites Information"));

            // The provider receives that single JSON string, not individual records.
            m_CrmDataProvider.SaveItemFavouriteInformation(itemFavourites);

            // As in the save path, the favourites lookup cache is invalidated only after the
            // provider call returns.
            InvalidateLookupCache(typeof(ICdsDeclarationItemFavouriteLookup));

            return new StoreItemFavouriteConfigurationForProcessingResponse();
        }


        public GetCrmDocumentsForPartiesResponse GetCrmDocumentsForParties(GetCrmDocumentsForPartiesRequest request)
        {
            Logger.Debug(x => x.Message("A request has been received to Get Crm Documents For Parties"));

            // The null-conditional gives null account ids when the request has no identifier
            // collection, and the next check catches that.
            var accountIds = request.AccountEntityIdentifiers?.Select(x => x.EntityId).ToList();

            // With no account ids the handler logs a warning and returns without querying the
            // provider.
            if (accountIds == null || !accountIds.Any())
            {
                Logger.Warn(x => x.Message("No account IDs found in payload. Unable to Get Crm Documents For Parties"));

                return new GetCrmDocumentsForPartiesResponse();
            }

            Logger.Debug(x => x.Message(
                "Invoiking data provider to fetch Crm Documents For Parties with AccountIds matching: [{0}]",
                string.Join(", ", accountIds)));

            // Documents are filtered both by the given account ids and by the request's direction
            // of shipment.
            var crmDocuments = m_CrmDataProvider.GetCrmDocumentsForParties(
                accountIds,
                request.DirectionOfShipmentEnum);
            // If the provider returns null, this stays null, and the ?? below substitutes an empty
            // list, so the response list is never null.
            var crmDocumentsDomain = crmDocuments?.Select(x => x.ToDomain(m_DomainEntitiesProvider));

            return new GetCrmDocumentsForPartiesResponse
            {
                CrmCdsDocumentCertificateAuthorisationAdditionalReferences = crmDocumentsDomain?.Select(x =>
                    CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDtoMapper.ToDto(x)).ToList() ??
                                                                            new List<CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDto>()
            };
        }

        public GetCrmAdditionalInformationForPartiesResponse GetCrmAdditionalInformationForParties(GetCrmAdditionalInformationForPartiesRequest request)
        {
            Logger.Debug(x => x.Message("A request has been received to Get AdditionalInformation for Accounts"));

            // There is no null guard here, unlike the documents handler, so the request must carry
            // AccountEntityIdentifiers.
            var accountIds = request.AccountEntityIdentifiers.Select(x => x.EntityId).ToList();

            Logger.Debug(x => x.Message("Invoking data provider method GetAdditionalInformationForParties"));

            var dataObject = m_CrmDataProvider.GetAdditionalInformationForParties(
                accountIds,
                request.DirectionOfShipment,
                request.DeclarationLevel);

            // A null provider result short-circuits the whole ?. chain, leaving
            // CrmCdsAdditionalInformationList null rather than empty.
            return new GetCrmAdditionalInformationForPartiesResponse
            {
                CrmCdsAdditionalInformationList = dataObject?.Select(x =>
                          {
                              // This builds the same shape as MapAdditionalInformationToDomain.
                              // InjectFrom copies matching properties, and then Id and Account are
                              // set explicitly from CdsAdditionalInformationId and AccountId.
                              var domainObj = m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmCdsAdditionalInformation>(x.CdsAdditionalInformationId);

                              domainObj.InjectFrom(x);
                              domainObj.Id = x.CdsAdditionalInformationId;
                              // Account is a bare entity identifier created from AccountId, and
                              // its Id is assigned again after creation.
                              domainObj.Account = m_DomainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>(x.AccountId);
                              domainObj.Account.Id = x.AccountId;

                              return domainObj;
                          }
                     )
                      .Select(x => x.ToDto())
                      .ToList()
            };
        }

        public GetCdsAccountRelationshipsResponse GetCdsAccountRelationships(GetCdsAccountRelationshipsRequest request)
        {
            Logger.Debug(x => x.Message($"Getting all CDS Account relationships linked with Account ID [{request.AccountIdentifier.EntityId}]"));

            // Relationship records are mapped to domain objects using both the entity provider and
            // the lookup service, then converted to DTOs.
            var relationshipData = m_CrmDataProvider.GetCdsAccountRelationships(request.AccountIdentifier.EntityId);

            return new GetCdsAccountRelationshipsResponse
            {
                AccountRelationships = relationshipData
                        .Select(dataObject => dataObject
                            .ToDomain(m_DomainEntitiesProvider, m_LookupService)
                            .ToDto())
                        .ToList()
            };
        }
    }
}
