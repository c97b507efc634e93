/*
 * Handles declaration requests for road arrival, default creation, shipment item counts, import
 * interrogation and status updates by natural key, as part of the declaration service class. Each
 * operation maps incoming contract objects into domain entities through DomainEntitiesProvider. It
 * then hands the work to DataProvider, to helper methods of the class or to remote service
 * clients, and returns a response. Every response is empty except the item count. The operations
 * share the class's logger, providers, service client factory and lookup service. Within an
 * operation the order of steps matters, but no operation here needs another to have run first.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

namespace CYRETIX.Sequoia.DeclarationService
{
    public partial class DeclarationService : IDeclarationService
    {
        public ArriveRoadDeclarationsResponse ArriveRoadDeclarations(ArriveRoadDeclarationsRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to Arrive Road Declarations"));

            var declarationIdentifiers = request.DeclarationIdentifiers;
            // countryLookup stays null when the request carries none, and that null is then passed
            // to every arrival update below.
            var countryLookup = request.CountryLookup != null ? CountryLookupDtoMapper.ToDomain(request.CountryLookup, DomainEntitiesProvider) : null;
            var transportId = request.TransportId;

            // An empty identifier list returns at once, so no declaration is updated or sent.
            if (!declarationIdentifiers.Any())
                return new ArriveRoadDeclarationsResponse();

            foreach (var declarationIdentifier in declarationIdentifiers)
            {
                var declarationToUpdateIdentifier = EntityIdentifierDtoMapper.ToDomain(declarationIdentifier, DomainEntitiesProvider);

                // The arrival update runs before the send for the same declaration, and each
                // identifier is fully handled before the next one starts.
                UpdateDeclarationForArrival(declarationToUpdateIdentifier, transportId, countryLookup);
                
                Logger.Debug(x => x.Message("Calling SendDeclaration with ID: [{0}]", declarationToUpdateIdentifier.Id));
                SendDeclarationByIdentifier(declarationToUpdateIdentifier);
            }

            // The response carries no data, however many declarations were processed.
            return new ArriveRoadDeclarationsResponse();
        }

        public CreateDeclarationDefaultsResponse CreateDeclarationDefaults(CreateDeclarationDefaultsRequest request)
        {
            Logger.Debug(x => x.Message("Received request to create a declaration default with declaration default ID: [{0}]",
                                        request.DeclarationDefaultData.DeclarationDefaultId));

            var crmDeclarationDefaultsData = request.DeclarationDefaultData.ToDomain(DomainEntitiesProvider);

            // A new implementation object is built on every call from the class's DataProvider and
            // CrmServiceClient, so nothing is held between requests.
            var implmentaiton = new CreateDeclarationDefaultImpl(DataProvider,CrmServiceClient);

            implmentaiton.CreateDeclarationDefaults(crmDeclarationDefaultsData);

            return new CreateDeclarationDefaultsResponse();
        }

        public GetDeclarationItemCountAssociatedToShipmentsRespose GetDeclarationItemCountAssociatedToShipments(GetDeclarationItemCountAssociatedToShipmentsRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get associated declaration Items count"));
                  
            // Select is deferred, so the identifiers are mapped only when ToList below enumerates
            // them, once each.
            var shipmentIds = request.ShipmentIdentifiers
                                          .Select(x => x.ToDomain(DomainEntitiesProvider));

            // Only the Id of each mapped shipment identifier is passed to the data provider, and
            // the count it returns goes straight into the response.
            var declarationItemCount =  DataProvider.GetDeclarationItemCountAssociatedToShipments(shipmentIds.Select(x => x.Id).ToList());

            return new GetDeclarationItemCountAssociatedToShipmentsRespose
                {
                    ItemCount = declarationItemCount
                };
        }

        public InterrogateUnclearedImportDeclarationsResponse InterrogateUnclearedImportDeclarations(
            InterrogateUnclearedImportDeclarationsRequest request)
        {
            Logger.Debug(x => x.Message("Invoking data provider to Get All Accepted Import Declaration Information"));
            var results = DataProvider.GetAllAcceptedImportDeclarationInformation();

            // With no accepted import declarations, the import message processing client is never
            // called.
            if (!results.Any())
            {
                Logger.Debug(x => x.Message("No accepted import declarations to process"));
                return new InterrogateUnclearedImportDeclarationsResponse();
            }

            Logger.Debug(x => x.Message("About to invoke the Import MPE service client to Transmit Query For Accepted Declarations for [{0}] results", results.Count));
            // ToList runs the whole projection before the client call, so every badge lookup
            // finishes first and a single query is then transmitted for all results.
            m_ServiceClientFactory.GetServiceClient<IImportMessageProcessingServiceClient>().TransmitQueryForAcceptedDeclarations(results.Select(x =>
                                                                                    {
                                                                                         // Each accepted result becomes one declaration
                                                                                         // identifier built from its DeclarationId, with a
                                                                                         // separate lookup service call for its badge.
                                                                                         var declarationIdentifier = DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationIdentifier>(x.DeclarationId);
      
                                                                                         // Get badge and assign the badge to gb declaration for Imports
                                                                                         declarationIdentifier.Badge = m_LookupService.GetSingleLookup<IBadgeLookup>("Id = '{0}'", x.BadgeId);
                                                                                         //Assinging Ducr and DucrPart
                                                                                         declarationIdentifier.DeclarationUcr = x.DeclarationUcr != null ? x.DeclarationUcr.Trim() : null;
                                                                                         // As with the UCR above, the part is trimmed while a
                                                                                         // null stays null; for example " 2 " becomes "2".
                                                                                         declarationIdentifier.DeclarationUcrPart = x.DeclarationUcrPart != null ? x.DeclarationUcrPart.Trim() : null;

                                                                                        return declarationIdentifier;
                                                                                    }).ToList());

            return new InterrogateUnclearedImportDeclarationsResponse();
        }

        public UpdateDeclarationStatusByNaturalKeyResponse UpdateDeclarationStatusByNaturalKey(UpdateDeclarationStatusByNaturalKeyRequest request)
        {
            // A null or empty UCR part is logged as an empty string, while the data provider below
            // still receives the original value.
            Logger.Debug(x => x.Message("A request has been received to Update Declaration Status with DeclarationUcr: [{0}] and Part: [{1}] to DeclarationStatusID: [{2}]. " +
                                        "Invoking Data Provider", request.DeclarationUcr, 
                                        string.IsNullOrEmpty(request.DeclarationUcrPart) ? "" : request.DeclarationUcrPart, 
                                        request.DeclarationStatusId));
            // The status is written first by UCR and part, and the declaration id is then looked
            // up separately with the same pair.
            DataProvider.UpdateDeclarationStatusByNaturalKey(request.DeclarationUcr, 
                                                                request.DeclarationUcrPart, 
                                                                request.DeclarationStatusId,
                                                                request.StatusDateTime);
            
            var declarationId = DataProvider.GetDeclarationIdMatchingDucr(request.DeclarationUcr, request.DeclarationUcrPart);       
                       
            // The data warehouse is refreshed only when a declaration id matches; with no match
            // the status write still stands and the same empty response is returned.
            if (declarationId.HasValue)
                UpdateDataWarehouse(declarationId.Value, false);

            return new UpdateDeclarationStatusByNaturalKeyResponse();
        }
    }
}
