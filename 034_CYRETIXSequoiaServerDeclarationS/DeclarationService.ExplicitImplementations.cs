/*
 * Explicit IDeclarationService members for these tasks: recording customs error responses, reading
 * GB declarations by MUCR, measure-preference correlations, DUCR part numbers, updating
 * declaration defaults, and listing un-arrived road declarations. Each maps request DTOs to domain
 * objects or IDs and delegates to the data provider or a per-call helper such as
 * GetGbDeclarationServiceImpl, GetMeasurePreferenceCorrelationImpl or
 * UpdateDeclarationDefaultsImpl. It then maps the results into the response. Being explicit
 * implementations, these members can only be reached through the interface.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DeclarationService
{
    public partial class DeclarationService : IDeclarationService
    {
        #region Interface Implementations

        /// <summary>
        /// The declaration must already have a SAD header, whose ID is needed to attach the error
        /// responses. A missing header throws InvalidOperationException before anything is written.
        /// </summary>
        AddErrorResponsesResponse IDeclarationService.AddErrorResponses(AddErrorResponsesRequest request)
        {
            var sadHeader = DataProvider.GetSadHeaderByDeclarationId(request.DeclarationIdentifier.EntityId);

            if (sadHeader == null)
            {
                throw new InvalidOperationException(string.Format("Declaration with ID [{0}] does not exist", request.DeclarationIdentifier.EntityId));
            }

            IList<IGbErrorResponseData> addErrorResponsesToData = new List<IGbErrorResponseData>();
            foreach (var data in request.ErrorResponses)
            {
                IGbErrorResponseData errorResponseData = new GbErrorResponseData();
                // Each DTO is mapped to a domain error response. ValueInjecter then copies its
                // same-named, same-typed properties onto a GbErrorResponseData, the provider's own
                // model type.
                errorResponseData.InjectFrom(GbSadErrorResponseDtoMapper.ToDomain(data, DomainEntitiesProvider));

                addErrorResponsesToData.Add(errorResponseData);
            }

            // An empty error list makes no provider call. Otherwise all responses are added in one
            // call, stamped with the request's ResponseTime.
            if (addErrorResponsesToData.Any())
                DataProvider.AddErrorResponses(request.DeclarationIdentifier.EntityId, sadHeader.SadHeaderId, request.ResponseTime, addErrorResponsesToData);

            return new AddErrorResponsesResponse();
        }

        GetGbDeclarationByMucrResponse IDeclarationService.GetGbDeclarationByMucr(GetGbDeclarationByMucrRequest request)
        {
            Logger.Debug(x => x.Message("Received request to fetch GBDeclaration Data for Mucr [{0}]", request.Mucr));
            var response = new GetGbDeclarationByMucrResponse();
            // DoNotLockDatabase is passed straight to the provider. When no declaration has this
            // MUCR, the response goes back with Declaration null.
            var declarationData = DataProvider.GetGbDeclarationByMucr(request.Mucr, request.DoNotLockDatabase);

            if (declarationData != null)
            {

                // The DTO is built with the server lookup service, by the same helper that
                // GetGbDeclaration uses for DUCR lookups.
                var service = new GetGbDeclarationServiceImpl(m_LookupServerService);
                response.Declaration = service.GetGbDeclarationDtoFromGbDeclarationData(declarationData);
            }

            return response;
        }

        GetMeasurePreferenceCorrelationResponse IDeclarationService.GetMeasurePreferenceCorrelation(
GetMeasurePreferenceCorrelationRequest request)
{
Logger.Debug(x => x.Message("Processing request to get Measure Preference Correlation records for Preference Code [{0}]", request.PreferenceCode));
// The entity lookup service is resolved from the Unity container on each call rather than held in
// a field.
var impl = new GetMeasurePreferenceCorrelationImpl(m_UnityContainer.Resolve<ISequoiaEntityLookupService>(), DataProvider);
var results = impl.GetMeasurePreferenceCorrelation(request.PreferenceCode);
// Count() here enumerates the results only for the log; the returned list is built separately by
// ToList().
Logger.Debug(x => x.Message("Returning GetMeasurePreferenceCorrelationResponse with [{0}] records", results.Count()));
return new GetMeasurePreferenceCorrelationResponse { MeasurePreferenceCorrelations = results.ToList() };
}

        GetMeasurePreferenceCorrelationByMeasureGroupResponse IDeclarationService.GetMeasurePreferenceCorrelationByMeasureGroup(
GetMeasurePreferenceCorrelationByMeasureGroupRequest request)
{
Logger.Debug(x => x.Message("Processing request to get Measure Preference Correlation records for Measure Group Code [{0}]", request.MeasureGroupCode));
// Same flow as the preference-code query, keyed by measure group code instead.
var impl = new GetMeasurePreferenceCorrelationImpl(m_UnityContainer.Resolve<ISequoiaEntityLookupService>(), DataProvider);
var results = impl.GetMeasurePreferenceCorrelationByMeasureGroup(request.MeasureGroupCode);
Logger.Debug(x => x.Message("Returning GetMeasurePreferenceCorrelationResponse with [{0}] records", results.Count()));
return new GetMeasurePreferenceCorrelationByMeasureGroupResponse { MeasurePreferenceCorrelations = results.ToList() };
}

        #endregion

        GetDeclarationUcrPartNumbersAssociatedToDeclarationResponse IDeclarationService.GetDeclarationUcrPartNumbersAssociatedToDeclaration(GetDeclarationUcrPartNumbersAssociatedToDeclarationRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Request received to GetDeclarationUcrPartNumbersAssociatedToDeclaration for DUCR: [{0}]", request.DeclarationUcr)));

            // Null part numbers from the provider become empty strings, so the list keeps the
            // provider's length and holds no nulls.
            var partNumbers = DataProvider.GetDeclarationUcrPartNumbersAssociatedToDeclaration(request.DeclarationUcr).ToList();
            return new GetDeclarationUcrPartNumbersAssociatedToDeclarationResponse
            {
                PartNumbers = partNumbers.Select(x => x ?? string.Empty).ToList()
            };
        }
        UpdateDeclarationDefaultsResponse IDeclarationService.UpdateDeclarationDefaults(UpdateDeclarationDefaultsRequest request)
        {
            var declarationDefaultData = DeclarationDefaultDataDtoMapper.ToDomain(request.DeclarationDefaults, DomainEntitiesProvider);

            // The mapped defaults go to UpdateDeclarationDefaultsImpl, which gets both the data
            // provider and the CRM client. Its response is returned unchanged.
            var declarationDefaultsImpl = new UpdateDeclarationDefaultsImpl(DataProvider, CrmServiceClient);
            return declarationDefaultsImpl.UpdateDeclarationDefaults(declarationDefaultData);
        }

        GetUnarrivedRoadDeclarationsResponse IDeclarationService.GetUnarrivedRoadDeclarations(GetUnarrivedRoadDeclarationsRequest request)
        {
            var response = new GetUnarrivedRoadDeclarationsResponse();
            var importEntityIdentifier = EntityIdentifierDtoMapper.ToDomain(request.EntityTypeIdentifier, DomainEntitiesProvider);

            string queryType;
            // The entity type name picks the provider's query key. For example, an IShipment
            // identifier queries by "ShipmentID" with that shipment's Id.
            switch (importEntityIdentifier.EntityType)
            {
                case "IConsolidation":
                    queryType = "ConsolidationID";
                    break;

                case "IShipment":
                    queryType = "ShipmentID";
                    break;

                case "IJobHeader":
                    queryType = "JobHeaderID";
                    break;

                // Any other entity type is logged as an error. The response then has
                // UnarrivedRoadDeclarations null, not an empty list.
                default:
                    Logger.Error(x => x.Message("Sequoia entity type of {0} requested to arrive un-arrived road import declaration is invalid.", importEntityIdentifier.EntityType));
                    return response;
            }

            Logger.Debug(x => x.Message("Received request to get un-arrived road declaration for Sequoia with {0}:[{1}].", queryType, importEntityIdentifier.Id));

            var declarations = DataProvider.GetUnArrivedRoadDeclarations(importEntityIdentifier.Id, queryType);

            var unarrivedRoadDeclarations = new List<UnarrivedRoadDeclarationDto>();
            foreach (var declaration in declarations)
            {
                var item = new UnarrivedRoadDeclarationDto();

                // Each result is identified as an IGbDeclaration by its DeclarationId.
                item.EntityTypeIdentifier = EntityIdentifierDtoMapper.ToDto(DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(declaration.DeclarationId));
                item.TransportId = declaration.TransportId;
                // TransportCountry is only filled when the declaration has a transport country ID.
                // The country is fetched by a lookup filter on that ID, so each such declaration
                // costs one lookup call.
                if (declaration.TransportCountryId != null)
                {
                    item.TransportCountry = CountryLookupDtoMapper.ToDto(m_LookupService.GetSingleLookup<ICountryLookup>($"Id = '{declaration.TransportCountryId.Value}'"));
                }

                unarrivedRoadDeclarations.Add(item);
            }

            response.UnarrivedRoadDeclarations = unarrivedRoadDeclarations;
            return response;
        }
    }
}
