/*
 * Implements the consolidation service's manifest, after-save, create, update and
 * finalisable-search operations. Incoming DTOs are mapped to domain objects with
 * m_DomainEntitiesProvider, handed to m_DataProvider, and stored results mapped back to DTOs with
 * the lookup service and CRM client; create and update first stamp the caller's user id and the
 * local time and validate. Print and generate share one manifest routine that differs only by a
 * flag. Every operation here except the after-save hook runs in a transaction scope.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.ConsolidationService.Model;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Mappers;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.AopPatterns;

namespace CYRETIX.Sequoia.ConsolidationService
{
    public partial class ConsolidationService : IConsolidationService
    {
        /// <summary>
        /// WCF runs the operation in a transaction scope that completes only if the method returns
        /// without an exception.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [PerformanceTrace]
        [UserAndOperationTimedLogging]
        public PrintOceanConsolidationManifestResponse PrintOceanConsolidationManifest(PrintOceanConsolidationManifestRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to print ocean manifest"));

            var response = new PrintOceanConsolidationManifestResponse();

            // Passing false here and true in GenerateOceanConsolidationManifest is the only
            // difference between the two operations; both return an empty response.
            GeneratePrintOceanManifest(request.ConsolidationIdentifier, false);

            return response;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        [PerformanceTrace]
        [UserAndOperationTimedLogging]
        public GenerateOceanConsolidationManifestResponse GenerateOceanConsolidationManifest(GenerateOceanConsolidationManifestRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to generate ocean manifest"));

            var response = new GenerateOceanConsolidationManifestResponse();

            GeneratePrintOceanManifest(request.ConsolidationIdentifier , true);

            return response;
        }


        /// <summary>
        /// Has no OperationBehavior attribute, so unlike its neighbours it requires no transaction
        /// scope; it maps the DTO identifier to a domain identifier and hands off to the overload.
        /// </summary>
        public AfterConsolidationSavedResponse AfterConsolidationSaved(AfterConsolidationSavedRequest request)
        {
            var consolidationDomainIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ConsolidationIdentifier, m_DomainEntitiesProvider);

            AfterConsolidationSaved(consolidationDomainIdentifier);

            return new AfterConsolidationSavedResponse();
        }


        [OperationBehavior(TransactionScopeRequired = true)]
        [CheckAuthenticationAspect("CYRETIX.Sequoia.ConsolidationService.ConsolidationService.CreateConsolidation")]
        [CheckAuthorisationAspect("Consolidation", "Create")]
        [LogAspect]
        [ValidateAspect("Sequoia")]
        public CreateConsolidationResponse CreateConsolidation(CreateConsolidationRequest request)
        {
            var consolidationToCreateFromDomain = ConsolidationDtoMapper.ToDomain(request.ConsolidationToCreate, m_DomainEntitiesProvider);

            // OperationContext.Current is only set while a WCF operation is running, so this must
            // stay on the request's call path.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            // The state comes from a lookup by a fixed Id, overriding whatever state the request
            // carried; the created and modified stamps then use the same user and the local clock.
            consolidationToCreateFromDomain.ConsolidationState = m_LookupService.GetSingleLookup<IConsolidationStateLookup>(string.Format("Id = '{0}'", Guid.Parse("8A22BDAC-846C-4FA8-8171-9E4B00E2663D")));
            consolidationToCreateFromDomain.ConsolidationStateDateTime = DateTime.Now; 
            consolidationToCreateFromDomain.CreatedBy = credential.UserId;
            consolidationToCreateFromDomain.ModifiedBy = credential.UserId;
            consolidationToCreateFromDomain.CreatedOn = DateTime.Now;
            consolidationToCreateFromDomain.ModifiedOn = DateTime.Now;

            // Validation runs after the stamps, so it sees the state and audit values.
            ValidateConsolidation(consolidationToCreateFromDomain);

            // The record the provider returns, not the input, is mapped back, so the response
            // reflects what was stored.
            var createdConsolidation = m_DataProvider.CreateConsolidation(consolidationToCreateFromDomain.ToData());

            var createdConsolidationDto = createdConsolidation.ToDto(m_LookupService, CrmServiceClient, m_DomainEntitiesProvider);

            return new CreateConsolidationResponse
                {
                    CreatedConsolidation = createdConsolidationDto
                };
        }


        [OperationBehavior(TransactionScopeRequired = true)]
        [CheckAuthenticationAspect("CYRETIX.Sequoia.ConsolidationService.ConsolidationService.UpdateConsolidation")]
        [CheckAuthorisationAspect("Consolidation", "Update")]
        [LogAspect]
        [ValidateAspect("Sequoia")]
        public UpdateConsolidationResponse UpdateConsolidation(UpdateConsolidationRequest request)
        {
            var consolidationToUpdateFromDomain = ConsolidationDtoMapper.ToDomain(request.ConsolidationToUpdate, this.m_DomainEntitiesProvider);
            
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            // Only the modified stamps are set here.
            consolidationToUpdateFromDomain.ModifiedOn = DateTime.Now;
            consolidationToUpdateFromDomain.ModifiedBy = credential.UserId;

            Logger.Debug(x => x.Message(String.Format("Received a request to update Consolidation with reference: [{0}].",
                                    request.ConsolidationToUpdate.ConsolidationReference) + "Calling DataProvider to retrieve existing consolidation"));
            // Looks up existing consolidations by reference, doubling single quotes for the query
            // text: a reference A'B becomes ConsolidationReference = 'A''B', and a null reference
            // queries for ''.
            var existingConsolidations = m_DataProvider.GetConsolidations(new SequoiaQuery(string.Format("ConsolidationReference = '{0}'", (consolidationToUpdateFromDomain.ConsolidationReference ?? string.Empty).Replace("'", "''"))));

            Logger.Debug(x => x.Message("Validating existing consolidation for an update"));
            // The first match, or null when none exists, is checked against the incoming type and
            // reference before the update itself is validated.
            ValidateExistingConsolidation(existingConsolidations.FirstOrDefault(), consolidationToUpdateFromDomain.ConsolidationType ,consolidationToUpdateFromDomain.ConsolidationReference);

            Logger.Debug(x => x.Message("Validating requested update for consolidation"));
            ValidateConsolidationUpdateFrom(consolidationToUpdateFromDomain);

            Logger.Debug(x => x.Message(String.Format("Calling DataProvider to update Consolidation with reference:[{0}]",consolidationToUpdateFromDomain.ConsolidationReference)));
            // The incoming consolidation and the first existing match are combined by
            // MapToExistingConsolidation, and its result is what the provider updates.
            m_DataProvider.UpdateConsolidation(MapToExistingConsolidation(consolidationToUpdateFromDomain, existingConsolidations.FirstOrDefault()));

            return new UpdateConsolidationResponse();
            
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        [CheckAuthenticationAspect("CYRETIX.Sequoia.ConsolidationService.ConsolidationService.GetFinalisableConsolidations")]
        [CheckAuthorisationAspect("Consolidation", "View")]
        [FilterAspect]
        [LogAspect]
        [ValidateAspect("Sequoia")]
        public GetFinalisableConsolidationsResponse GetFinalisableConsolidations(GetFinalisableConsolidationsRequest request)
        {
            // The type's Id filters the query, and its Description only feeds the log.
            var consolidationType = ConsolidationTypeLookupDtoMapper.ToDomain(request.ConsolidationTypeToMatchOn, m_DomainEntitiesProvider);
            var masterToMatchOn = request.MasterToMatchOn;

            Logger.Debug(x => x.Message(string.Format("A request has been received to GetFinalisableConsolidations for ConsolidationType: [{0}]", consolidationType.Description)
                + string.Format("for Master: [{0}]. Invoking data provider to fetch finalisable consolidations", masterToMatchOn)));
            
            // The master string is passed to the provider unchanged.
            var matchingConsolidations = m_DataProvider.GetFinalisableConsolidations(consolidationType.Id, masterToMatchOn);

            Logger.Debug(x => x.Message(string.Format("Found {0} consolidations for given search criteria", matchingConsolidations.Count)));

            // ToList maps every match now, before the response leaves the method, rather than
            // lazily during serialisation.
            return new GetFinalisableConsolidationsResponse
                        {
                            FinalisableConsolidations = matchingConsolidations.Select(x => x.ToDto(m_LookupService, CrmServiceClient, m_DomainEntitiesProvider)).ToList()
                        };
        }
    }
}
