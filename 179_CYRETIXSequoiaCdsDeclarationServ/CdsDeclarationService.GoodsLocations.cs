/*
 * Turns stored reference data about transaction natures and goods locations into response objects,
 * and saves goods locations. Each read method fetches raw records from the data provider, converts
 * each one to a domain entity with the domain entities provider (goods locations also use the
 * lookup service), then maps those entities to DTOs in the response. GetGoodsLocation looks up one
 * location by the Id from the request's identifier and passes a missing record back as a null DTO.
 * SaveGoodsLocation validates the incoming location, refuses it with a fault if it is a default,
 * writes it through the data provider, and then invalidates the goods-location lookup cache.
 */
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        public GetNatureOfTransactionsResponse GetNatureOfTransactions(GetNatureOfTransactionsRequest request)
        {
            Logger.Debug(x => x.Message("Request received to GetNatureOfTransactions, Invoking dataprovider "));
            var natureOfTransactions = m_DataProvider.GetNatureOfTransactions().Select(x => x.ToDomain(m_DomainEntitiesProvider));

            var response = new GetNatureOfTransactionsResponse
            {
                NatureOfTransactions = natureOfTransactions.Select(x => x.ToDto()).ToList()
            };
            return response;
        }

        public GetAvailableGoodsLocationTypesResponse GetAvailableGoodsLocationTypes(GetAvailableGoodsLocationTypesRequest request)
        {
            Logger.Debug(x => x.Message("Request received to GetAvailableGoodsLocationTypes. Invoking data provider"));
            var goodsLocationTypes = m_DataProvider.GetAvailableGoodsLocationTypes().Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList();

            Logger.Debug(x => x.Message("Returning Goods Location types"));

            var response = new GetAvailableGoodsLocationTypesResponse()
            {
                GoodsLocationTypes = goodsLocationTypes.Select(x => x.ToDto()).ToList()
            };

            return response;
        }

        public GetAvailableGoodsLocationQualifiersResponse GetAvailableGoodsLocationQualifiers(GetAvailableGoodsLocationQualifiersRequest request)
        {
            Logger.Debug(x => x.Message("Request received to GetAvailableGoodsLocationQualifiers, Invoking dataprovider "));
            // As with transaction natures, conversion is deferred until the response's ToList
            // enumerates the sequence.
            var goodsLocationQualifiers = m_DataProvider.GetAvailableGoodsLocationQualifiers().Select(x => x.ToDomain(m_DomainEntitiesProvider));

            var response = new GetAvailableGoodsLocationQualifiersResponse()
            {
                GoodsLocationQualifiers = goodsLocationQualifiers.Select(x => x.ToDto()).ToList()
            };
            return response;
        }

        public GetGoodsLocationsResponse GetGoodsLocations(GetGoodsLocationsRequest request)
        {
            Logger.Debug(x => x.Message("About to query data provider for GetGoodsLocations"));
            // Unlike the type and qualifier lists, goods locations also need the lookup service to
            // build their domain entities.
            var cdsGoodsLocations = m_DataProvider.GetGoodsLocations().Select(x => x.ToDomain(m_DomainEntitiesProvider, m_LookupService)).ToList();

            Logger.Debug(x => x.Message("Returning Goods Locations"));
            var response = new GetGoodsLocationsResponse()
            {
                GoodsLocations = cdsGoodsLocations.Select(x => x.ToDto()).ToList()
            };
            return response;
        }


        public GetGoodsLocationResponse GetGoodsLocation(GetGoodsLocationRequest request)
        {
            // Only the Id of the converted identifier is used in the query below.
            var goodsLocationIdentifier = request.GoodsLocationIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message(string.Format("About to query data provider for GoodsLocation with ID: [{0}]", goodsLocationIdentifier.Id)));
            var goodsLocationData = m_DataProvider.GetGoodsLocation(goodsLocationIdentifier.Id);

            // A record that is not found becomes null here rather than a fault, and the response
            // then carries a null CdsGoodslocation.
            var cdslocation = goodsLocationData != null ? goodsLocationData.ToDomain(m_DomainEntitiesProvider, m_LookupService) : null;

            Logger.Debug(x => x.Message(string.Format("Data provider returned {0}. Returning", cdslocation == null ? "NULL" : "A valid result")));

            return new GetGoodsLocationResponse
            {
                CdsGoodslocation = cdslocation == null ? null : cdslocation.ToDto()
            };
        }

        public SaveGoodsLocationResponse SaveGoodsLocation(SaveGoodsLocationRequest request)
        {
            var goodsLocation = request.CdsGoodsLocation.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message(string.Format("About to process request to save a goods location: [{0}]", goodsLocation.GoodsLocation)));
            // Validation is called before the default check and before anything is written.
            VaildateGoodsLocation(goodsLocation);
            // IsDefault is taken from the location sent in the request, not from a stored record.
            if (goodsLocation.IsDefault)
            {
                Logger.Error(x => x.Message(string.Format("Goods location: [{0}] is a default location and cannot be updated", goodsLocation.GoodsLocation)));
                // The fault names the location in ValidationErrors, and nothing is saved.
                throw new FaultException<UnableToAmendDefaultGoodsLocationFault>(new UnableToAmendDefaultGoodsLocationFault() { ValidationErrors = { string.Format("Unable to update goods location: [{0}]", goodsLocation.GoodsLocation) } }, "Deafult goods locations cannot be updated");
            }
            Logger.Debug(x => x.Message(string.Format("Calling data provider to save goods location: [{0}]", goodsLocation.GoodsLocation)));
            m_DataProvider.SaveGoodsLocation(goodsLocation.ToData());
            // This runs only after the save returns, so if the data provider throws, the cache is
            // left untouched.
            InvalidateLookupCache(typeof(ICdsGoodsLocationLookup));
            // The response is empty, and success is signalled only by the absence of a fault.
            return new SaveGoodsLocationResponse();
        }

    }
}
