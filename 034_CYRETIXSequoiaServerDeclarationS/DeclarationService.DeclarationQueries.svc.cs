/*
 * Serves read-only queries for declarations. Each operation logs the identifier it was given,
 * loads a data model through DataProvider and returns an empty response, not a fault, when nothing
 * is found. GB declarations and acceptance responses are mapped from data model to domain object
 * (using DomainEntitiesProvider and m_LookupService) and then to a DTO. Removal declarations map
 * straight to a DTO, and their declaration type is then resolved through a second query and a
 * lookup. None of the operations runs inside a WCF transaction scope.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using System.ServiceModel;

namespace CYRETIX.Sequoia.DeclarationService
{
    public partial class DeclarationService : IDeclarationService
    {
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetGbDeclarationByIdResponse GetGbDeclarationById(GetGbDeclarationByIdRequest request)
        {
            // The lambda form means the message string is only formatted when debug logging is
            // enabled.
            Logger.Debug(x => x.Message(string.Format("Processing request to get GB Declaration with ID: [{0}]", request.DeclarationIdentifier.EntityId)));

            var declaration = DataProvider.GetGbDeclaration(request.DeclarationIdentifier.EntityId);

            if (declaration == null)
            {
                Logger.Debug(x => x.Message(string.Format("No GB Declaration returned matching ID: [{0}]", request.DeclarationIdentifier.EntityId)));

                // The response's Declaration is left null, so callers must check it rather than
                // expect an exception.
                return new GetGbDeclarationByIdResponse();
            }

            return new GetGbDeclarationByIdResponse
            {
                Declaration = declaration.ToDomain(DomainEntitiesProvider, m_LookupService).ToDto()
            };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetGbDeclarationByDucrResponse GetGbDeclarationByDucr(GetGbDeclarationByDucrRequest request)
        {
            // The part-number suffix is added only when DeclarationUcrPartNumber is non-empty. For
            // example, DUCR "ABC" with part "1" logs "...DUCR ABC and Part number 1", while a null
            // part logs just "...DUCR ABC".
            Logger.Debug(x => x.Message(string.Format("Processing request to get GB Declaration with DUCR {0}{1}", request.DeclarationUcr, string.IsNullOrEmpty(request.DeclarationUcrPartNumber) ? string.Empty : string.Format(" and Part number {0}", request.DeclarationUcrPartNumber))));

            // The part number is passed on unchanged, even when it is null or empty.
            var declaration = DataProvider.GetGbDeclarationByDucr(request.DeclarationUcr, request.DeclarationUcrPartNumber);

            if (declaration == null)
            {
                Logger.Debug(x => x.Message(string.Format("No GB Declaration returned with DUCR {0}{1}", request.DeclarationUcr, string.IsNullOrEmpty(request.DeclarationUcrPartNumber) ? string.Empty : string.Format(" and Part number {0}", request.DeclarationUcrPartNumber))));

                return new GetGbDeclarationByDucrResponse();
            }

            return new GetGbDeclarationByDucrResponse
            {
                Declaration = declaration.ToDomain(DomainEntitiesProvider, m_LookupService).ToDto()
            };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetRemovalDeclarationResponse GetRemovalDeclaration(GetRemovalDeclarationRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Processing request to get Removal Declaration for ID [{0}]", request.RemovalDeclarationIdentifier.EntityId)));

            var response = new GetRemovalDeclarationResponse();

            var removalDeclarationDataModel = DataProvider.GetRemovalDeclaration(request.RemovalDeclarationIdentifier.EntityId);

            if (removalDeclarationDataModel == null)
            {
                Logger.Debug(x => x.Message(string.Format("No removal declaration with ID [{0}] exists", request.RemovalDeclarationIdentifier.EntityId)));

                return response;
            }
            else
            {
                // Removal declarations skip the domain step and map directly to a DTO, with
                // m_LookupService used during mapping.
                RemovalDeclarationDto removalDeclarationDto = removalDeclarationDataModel.ToDto(m_LookupService);

                response.RemovalDeclaration = removalDeclarationDto;
            }

            // This second query depends on the loaded model's DeclarationId, so it can only run
            // after the null check above has returned early for a missing record.
            var declarationType = DataProvider.GetDeclarationTypeId(removalDeclarationDataModel.DeclarationId);

            // When no type id comes back, DeclarationType keeps whatever value ToDto gave it.
            if (declarationType != null)
            {
                // The lookup filter is built as a string literal. For example, a type id of 5
                // gives the filter Id='5'.
                response.RemovalDeclaration.DeclarationType = m_LookupService.GetSingleLookup<IDeclarationTypeLookup>(string.Format("Id='{0}'", declarationType.Value)).ToDto();
            }

            return response;
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetLastAcceptedResponseResponse GetLastAcceptedResponse(GetLastAcceptedResponseRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Processing request to get last accepted response for GB Declaration [{0}]", request.GbDeclarationIdentifier.EntityId)));

            var response = new GetLastAcceptedResponseResponse();

            // If no response is stored for the declaration, AcceptanceResponse stays null in the
            // returned response.
            var model = DataProvider.GetLastResponse(request.GbDeclarationIdentifier.EntityId);

            if (model != null)
            {
                response.AcceptanceResponse = model.ToDomain(DomainEntitiesProvider, m_LookupService).ToDto(); 
            }

            return response;
        }
    }
}
