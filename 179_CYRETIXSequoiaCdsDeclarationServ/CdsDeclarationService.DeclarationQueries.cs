/*
 * Implements the lookup and status-update operations of the CDS declaration service. Declaration
 * ids are resolved from an LRN or MRN through the data provider, and reference rows are read from
 * it. The domain entities provider turns those ids and rows into domain entities, which mappers
 * then convert to DTOs for the response. Every method uses the shared data provider, domain
 * entities provider and logger, and none needs to be called before another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Omu.ValueInjecter;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        public UpdateCdsDeclarationStatusByLrnResponse UpdateCdsDeclarationStatusByLrn(UpdateCdsDeclarationStatusByLrnRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to update Declaration Status of CDS Declaration with LRN [{0}]", request.Lrn));
            var response = new UpdateCdsDeclarationStatusByLrnResponse();
             
            // The LRN is resolved to a declaration id first, because the status update works on
            // the id rather than on the LRN.
            Guid? cdsDeclarationId = m_DataProvider.GetCdsDeclarationIdMatchingLrn(request.Lrn);

            if(cdsDeclarationId == null)
            {
                Logger.Warn(x => x.Message("No CDS Declaration found matching LRN [{0}]", request.Lrn));
                // When the LRN matches nothing, an empty response comes back, the same response a
                // successful update returns, so callers cannot tell the two cases apart from the
                // response.
                return response;
            }
            
            // Passes the resolved id together with the requested status and timestamp on to the
            // shared update routine.
            DoUpdateCdsDeclarationStatus(cdsDeclarationId.Value, request.CdsDeclarationStatus, request.StatusDateTime);
            
            return response;
        }

        public GetDeclarationIdentifierFromNaturalKeyResponse GetDeclarationIdentifierFromNaturalKey(GetDeclarationIdentifierFromNaturalKeyRequest request)
        {
            var response = new GetDeclarationIdentifierFromNaturalKeyResponse();

            Guid? declarationId;

            // A non-empty LRN takes precedence, and the MRN is then ignored. For example, an LRN
            // of "" with an MRN set falls through to the MRN lookup, and the MRN is used even if
            // it is itself empty.
            if (!string.IsNullOrEmpty(request.LocalReferenceNumber))
            {
                Logger.Debug(x => x.Message("Retrieving CDS Declaration ID which is linked with LRN [{0}]", request.LocalReferenceNumber));
                declarationId = m_DataProvider.GetCdsDeclarationIdMatchingLrn(request.LocalReferenceNumber);

                if (declarationId == null)
                {
                    Logger.Warn(x => x.Message("No CDS Declaration found matching LRN [{0}]", request.LocalReferenceNumber));
                    // On a miss, DeclarationIdentifier is left unset. An LRN miss is logged as a
                    // warning, while an MRN miss below is logged only at debug level.
                    return response;
                }
            }
            else
            {
                Logger.Debug(x => x.Message("Retrieving CDS Declaration ID which is linked with MRN [{0}]", request.MovementReferenceNumber));
                declarationId = m_DataProvider.GetCdsDeclarationIdMatchingMovementReference(request.MovementReferenceNumber);

                if (declarationId == null)
                {
                    Logger.Debug(x => x.Message("No CDS Declaration found matching MRN [{0}]", request.MovementReferenceNumber));
                    return response;
                }
            }

            // The raw Guid is wrapped as an identifier typed to ICdsDeclaration and then mapped to
            // its DTO form.
            response.DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Cds.ICdsDeclaration>(declarationId.Value));

            return response;
        }

        public GetDeclarationDataElementsResponse GetDeclarationDataElements(GetDeclarationDataElementsRequest request)
        {
            // The DTO declaration type is mapped to its domain lookup so that its Id can be used
            // as the filter key for the data provider.
            var declarationTypeLookup = CdsInternalDeclarationTypeLookupDtoMapper.ToDomain(request.DeclarationType, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("A request has been received to GetDeclarationDataElements for declaration Type Lookup ID: [{0}]", declarationTypeLookup.Id));

            var results = m_DataProvider.GetDeclarationDataElements(declarationTypeLookup.Id);

            Logger.Debug(x => x.Message("Data provider returned {0} results", results.Count));

            return new GetDeclarationDataElementsResponse
                       {
                           DeclarationDataElements = results.Select(data =>
                                                                    {
                                                                        // Each row becomes a domain entity created under its
                                                                        // DeclarationDataElementId. InjectFrom then copies
                                                                        // the properties whose names and types match.
                                                                        var domain = m_DomainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Cds.ICdsDeclarationDataElement>(data.DeclarationDataElementId);
                                                                        domain.InjectFrom(data);
                                                                        // Id is assigned after InjectFrom so that it ends up
                                                                        // equal to DeclarationDataElementId, whatever the
                                                                        // injection copied.
                                                                        domain.Id = data.DeclarationDataElementId;
                                                                        // The rows are projected in data-provider order, and
                                                                        // ToList materialises them before the response is
                                                                        // returned.
                                                                        return domain;
                                                                    }).Select(domain => CdsDeclarationDataElementDtoMapper.ToDto(domain)).ToList()
                       };
        }

        public GetValuationMethodsResponse GetValuationMethods(GetValuationMethodsRequest request)
        {                                                                                        
            Logger.Debug(x => x.Message("Processing request to get CDS Valuation Methods"));
            var results = m_DataProvider.GetValuationMethods();
            Logger.Debug(x => x.Message("Data provider returned {0} results", results.Count));

            return new GetValuationMethodsResponse {ValuationMethods = results.Select(data =>
                                                                                      {
                                                                                          // The same row-to-entity-to-DTO pattern is used
                                                                                          // here, except that Id is not reassigned after
                                                                                          // injection.
                                                                                          var domain = m_DomainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Cds.ICdsValuationMethod>(data.ValuationMethodId);
                                                                                          domain.InjectFrom(data);
                                                                                          return domain;
                                                                                      }).Select(domain => CdsValuationMethodDtoMapper.ToDto(domain)).ToList()};
        }

        public GetAllCdsDeclarationsResponse GetAllCdsDeclarations(GetAllCdsDeclarationsRequest request)
        {
            Logger.Debug(x=>x.Message("Processing request to get all CDS declaration identifiers"));
            IList<Guid> declarationIds = m_DataProvider.GetAllCdsDeclarations();

            // A null or empty id list yields a fresh response with nothing added to Declarations.
            if(declarationIds == null || !declarationIds.Any())
            {
                return new GetAllCdsDeclarationsResponse();
            }

            var response = new GetAllCdsDeclarationsResponse();
            // Each Guid is wrapped as an ICdsDeclaration identifier, mapped to a DTO and appended
            // in the order the data provider returned them.
            response.Declarations.AddRange(declarationIds.Select(x=>EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Cds.ICdsDeclaration>(x))).ToList());

            return response;
        }
    }
}
