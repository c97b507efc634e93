/*
 * Forwards declaration operations to a remote IDeclarationService and converts between the
 * program's domain interfaces and the service's contract DTOs. Every public method, directly or
 * through the overload it delegates to, opens a wrapper with GetDisposableProxy in a using block.
 * It then builds one request, makes one call on wrapper.Channel and, where a value comes back,
 * maps it to a domain object with a static DtoMapper before the wrapper is disposed. Most mapping
 * methods take an IDomainEntitiesProvider argument, but several use the provider stored at
 * construction, which only two of the four constructors set. Missing results come back as null
 * from most getters and as empty lists from a few list getters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

namespace CYRETIX.Sequoia.Server.Client.DeclarationService
{
    /// <summary>
    /// Client-side proxy for the declaration service. The base class supplies GetDisposableProxy
    /// and the endpoint or credential setup, so this class adds only request building and DTO
    /// mapping. Because every call sits in a using block, the wrapper is disposed whether the
    /// remote call returns or throws, and any exception reaches the caller unchanged.
    /// </summary>
    public class DeclarationServiceClient : ServiceClient<IDeclarationService>, IDeclarationServiceClient
    {
        /// <summary>
        /// Static, so one logger is shared by all instances. The initializer runs inside the type's
        /// static constructor, where GetCurrentMethod().DeclaringType resolves to
        /// DeclarationServiceClient itself.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set only by the constructors that take a provider and null otherwise. Methods without a
        /// provider parameter pass this field to their mappers, so an instance built without one
        /// hands those mappers null.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Leaves m_DomainEntitiesProvider null. Use this constructor only when no method that
        /// reads the stored provider will be called, or when callers pass a provider explicitly.
        /// </summary>
        public DeclarationServiceClient(string configurationEndPointName) : base(configurationEndPointName)
        {
            // The endpoint name is logged on every construction so the configured binding in use
            // can be traced.
            Logger.DebugFormat("Creating a new DeclarationService using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Same as the endpoint-only constructor but lets the base authenticate with the given
        /// credential. The stored provider still stays null.
        /// </summary>
        public DeclarationServiceClient(string configurationEndPointName, ICredential credential) : base(configurationEndPointName, credential)
        {
            Logger.DebugFormat("Creating a new DeclarationService using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Stores the provider used by the parameterless-provider methods such as
        /// GetGbDeclarationByDucr, UpdateGbDeclaration and GetGbDeclarationById.
        /// </summary>
        public DeclarationServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider) : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new DeclarationService using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Combines a credential for the base connection with a stored provider, so both
        /// authenticated calls and field-based mapping work.
        /// </summary>
        public DeclarationServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider) : base(configurationEndPointName, credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new DeclarationService using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Pure pass-through: the contract request goes out and the contract response comes back
        /// unchanged, with no domain mapping and no null handling.
        /// </summary>
        public GetQuanebexRelatedDeclarationResponse GetQuanebexRelatedDeclaration(GetQuanebexRelatedDeclarationRequest request)
        {
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                return wrapper.Channel.GetQuanebexRelatedDeclaration(request);
            }
        }

        /// <summary>
        /// Same pass-through pattern as the method above; callers work directly with the contract
        /// request and response types.
        /// </summary>
        public GetDeclarationHeaderInformationResponse GetDeclarationHeaderInformation(GetDeclarationHeaderInformationRequest request)
        {
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                return wrapper.Channel.GetDeclarationHeaderInformation(request);
            }

        }

        /// <summary>
        /// Pass-through call; the caller builds the item request and interprets the raw response.
        /// </summary>
        public GetDeclarationItemInformationResponse GetDeclarationItemInformation(GetDeclarationItemInformationRequest request)
        {
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                return wrapper.Channel.GetDeclarationItemInformation(request);
            }
        }

        /// <summary>
        /// Pass-through call returning the service's report response as-is.
        /// </summary>
        public GetDeclarationReportResponse GetDeclarationReport(GetDeclarationReportRequest request)
        {
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                return wrapper.Channel.GetDeclarationReport(request);
            }
        }


        /// <summary>
        /// This methods gets a specific declaration.
        /// </summary>
        /// <param name="declarationId">ID of the declaration.</param>
        public IOfflineImportDeclaration GetOfflineImportDeclaration(Guid declarationId, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The proxy is disposed after the mapping runs, because both the call and the mapping
            // sit inside the using block.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Only the declaration id is sent; the request is created here, so callers never
                // touch contract types.
                GetOfflineImportDeclarationResponse response = wrapper.Channel.GetOfflineImportDeclaration(new GetOfflineImportDeclarationRequest { DeclarationId = declarationId });

                // Unlike most getters here, response.Declaration is mapped without a null check,
                // so what happens for an unknown id depends on the mapper and the service.
                return OfflineImportDeclarationDtoMapper.ToDomain(response.Declaration, domainEntitiesProvider);
            }
        }

        public IOfflineImportDeclaration CreateOfflineImportDeclaration(IOfflineImportDeclaration declarationToCreate, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The caller-supplied provider is used for the returned object, not the stored field.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {

                // The outgoing domain object is converted to a DTO first. The result is built from
                // the service's reply, so callers should use the returned object rather than the
                // instance they passed in.
                CreateOfflineImportDeclarationResponse response = wrapper.Channel.CreateOfflineImportDeclaration(new CreateOfflineImportDeclarationRequest { DeclarationToCreate = OfflineImportDeclarationDtoMapper.ToDto(declarationToCreate) });

                // The created declaration is mapped without a null check on the response or its
                // payload.
                return OfflineImportDeclarationDtoMapper.ToDomain(response.CreatedDeclaration, domainEntitiesProvider);
            }
        }

        public void UpdateOfflineImportDeclaration(IOfflineImportDeclaration declarationToUpdate)
        {
            // No response is read, so any change the service makes while updating is not reflected
            // back to the caller.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The whole declaration is converted to a DTO and sent as the update payload.
                wrapper.Channel.UpdateOfflineImportDeclaration(new UpdateOfflineImportDeclarationRequest { DeclarationToUpdate = OfflineImportDeclarationDtoMapper.ToDto(declarationToUpdate) });
            }
        }

        public void DeleteOfflineImportDeclaration(Guid declarationId)
        {
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Deletes by Guid. DeleteDeclaration further down deletes by declaration UCR and
                // part number instead.
                wrapper.Channel.DeleteOfflineImportDeclaration(new DeleteOfflineImportDeclarationRequest { DeclarationId = declarationId });
            }
        }

        /// <summary>
        /// Create frontier summary to store additional information about an individual declaration
        /// </summary>
        /// <param name="frontierSummary">Additional information associated with a frontier declaration</param>
        /// <param name="domainEntitiesProvider">Entities provider</param>
        /// <returns>Newly created instance of frontier summary</returns>
        public ICfspDeclarationFrontierSummary CreateCfspFrontierSummary(ICfspDeclarationFrontierSummary frontierSummary,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Opens the proxy for a create-and-return round trip: domain to DTO, remote create,
            // then DTO back to domain.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Only the mapped summary is sent; the declaration it belongs to must already be
                // recorded inside that summary.
                CreateCfspFrontierSummaryResponse response = wrapper.Channel.CreateCfspFrontierSummary(new CreateCfspFrontierSummaryRequest
                {
                    CfspDeclarationFrontierSummaryToCreate = CfspDeclarationFrontierSummaryDtoMapper.ToDto(frontierSummary)
                });

                // No null check here; if the service replies without a created summary, the mapper
                // receives null.
                return CfspDeclarationFrontierSummaryDtoMapper.ToDomain(response.CreatedCfspFrontierSummary, domainEntitiesProvider);
            }
        }

        /// <summary>
        /// Update frontier summary for a declaration
        /// </summary>
        /// <param name="frontierSummary">Updated frontier summary to be saved</param>
        /// <param name="domainEntitiesProvider">Entities provider</param>
        /// <returns>Updated version of frontier summary</returns>
        public ICfspDeclarationFrontierSummary UpdateCfspFrontierSummary(ICfspDeclarationFrontierSummary frontierSummary, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Same round trip as the create call above, against the update operation.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The request property name differs from the create request:
                // CfspDeclarationFrontierSummaryToUpdate.
                UpdateCfspFrontierSummaryResponse response = wrapper.Channel.UpdateCfspFrontierSummary(new UpdateCfspFrontierSummaryRequest
                {
                    CfspDeclarationFrontierSummaryToUpdate = CfspDeclarationFrontierSummaryDtoMapper.ToDto(frontierSummary)
                });

                // Note the reply property is UpdatedCfspDeclarationFrontierSummary, not
                // UpdatedCfspFrontierSummary.
                return CfspDeclarationFrontierSummaryDtoMapper.ToDomain(response.UpdatedCfspDeclarationFrontierSummary, domainEntitiesProvider);
            }
        }

        /// <summary>
        /// This method updates the supplementary summary for a declaration.
        /// This method must NOT be used to update supplementary summaries for orphaned declarations - use UpdateCfspOrphanedSupplementarySummary() instead
        /// </summary>
        /// <param name="supplementarySummary">The summary to be updated</param>
        /// <param name="domainEntitiesProvider">Entities provider</param>
        public ICfspSupplementarySummary UpdateCfspSupplementarySummary(ICfspSupplementarySummary supplementarySummary, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Round trip for a non-orphaned supplementary summary; orphaned ones go through a
            // different mapper and operation.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Uses CfspSupplementarySummaryDtoMapper, which is distinct from the orphaned
                // summary mapper used in UpdateCfspOrphanedSupplementarySummary.
                UpdateCfspSupplementarySummaryResponse response = wrapper.Channel.UpdateCfspSupplementarySummary(new UpdateCfspSupplementarySummaryRequest
                {
                    CfspSupplementarySummaryToUpdate = CfspSupplementarySummaryDtoMapper.ToDto(supplementarySummary)
                });

                // The updated summary is mapped back without a null check.
                return CfspSupplementarySummaryDtoMapper.ToDomain(response.UpdatedCfspSupplementarySummary, domainEntitiesProvider);
            }
        }

        public IDeclarationConfiguration GetDeclarationConfiguration(IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Takes no key: the service decides which configuration to return.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The request is empty; it carries no fields.
                GetDeclarationConfigurationResponse response = wrapper.Channel.GetDeclarationConfiguration(new GetDeclarationConfigurationRequest());

                // A missing configuration yields null rather than a default object, so callers
                // must handle null.
                return response.DeclarationConfiguration == null ? null : DeclarationConfigurationDtoMapper.ToDomain(response.DeclarationConfiguration, domainEntitiesProvider);
            }
        }

        /// <summary>
        /// Retrieves the frontier summary information for a declaration
        /// </summary>
        /// <param name="declarationId">ID of the declaration for which the summary information should be returned</param>
        /// <param name="domainEntitiesProvider">Entities provider</param>
        public ICfspDeclarationFrontierSummary GetCfspFrontierSummary(Guid declarationId,
                                                                      IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Looks a frontier summary up by declaration id.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Only DeclarationId is sent.
                GetCfspFrontierSummaryResponse response = wrapper.Channel.GetCfspFrontierSummary(new GetCfspFrontierSummaryRequest { DeclarationId = declarationId });

                // Returns null when the declaration has no frontier summary.
                return response.FrontierSummary == null ? null : CfspDeclarationFrontierSummaryDtoMapper.ToDomain(response.FrontierSummary, domainEntitiesProvider);
            }
        }

        /// <summary>
        /// Retrieves the supplementary summary information for a declaration
        /// </summary>
        /// <param name="declarationId">ID of the declaration for which the I38 summary information should be returned</param>
        /// <param name="domainEntitiesProvider">Entities provider</param>
        public ICfspSupplementarySummary GetCfspSupplementarySummary(Guid declarationId,
                                                                      IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Non-orphaned lookup; for orphaned declarations use
            // GetCfspOrphanedSupplementarySummary.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Only DeclarationId is sent.
                GetCfspSupplementarySummaryResponse response = wrapper.Channel.GetCfspSupplementarySummary(new GetCfspSupplementarySummaryRequest { DeclarationId = declarationId });

                // Returns null when the service has no supplementary summary for the id.
                return response.SupplementarySummary == null ? null : CfspSupplementarySummaryDtoMapper.ToDomain(response.SupplementarySummary, domainEntitiesProvider);
            }
        }

        public IList<IFsdDeclarationReportRow> GetFsdDeclarationReport(Guid declarationId, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Fetches the report rows for one FSD declaration.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The declaration id travels as FsdDeclarationId.
                GetFsdDeclarationReportResponse response = wrapper.Channel.GetFsdDeclarationReport(new GetFsdDeclarationReportRequest
                {
                    FsdDeclarationId = declarationId
                });

                // A null row list yields null, not an empty list. Otherwise each row is mapped in
                // service order, and ToList runs the deferred Select now, so mapping errors
                // surface inside this call and the caller gets a concrete IList.
                return response.ReportRows == null
                    ? null
                    : response.ReportRows.Select(x => FsdDeclarationReportRowDtoMapper.ToDomain(x, domainEntitiesProvider)).ToList();
            }
        }

        public IList<IUnreportedCfspDeclarationSummary> GetDeclarationsForFsd(DateTime reportingPeriod, Guid authorisedTraderId, IDomainEntitiesProvider domainEntitiesProvider, string branchReference)
        {
            // Lists declarations not yet reported for one trader, period and branch.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // All three filters are sent as given. Here branchReference is a required
                // parameter, whereas GetFsdDeclaration defaults it to null.
                GetDeclarationsForFsdResponse response = wrapper.Channel.GetDeclarationsForFsd(new GetDeclarationsForFsdRequest
                {
                    AuthorisedTraderId = authorisedTraderId,
                    ReportingPeriod = reportingPeriod,
                    BranchReference = branchReference
                });

                // Null list from the service gives null; otherwise each summary is mapped and
                // materialised with ToList.
                return response.UnreportedCfspDeclarationSummaryList == null ? null : response.UnreportedCfspDeclarationSummaryList.Select(x => UnreportedCfspDeclarationSummaryDtoMapper.ToDomain(x, domainEntitiesProvider)).ToList();
            }
        }

        public IFsdDeclarationSummary GetFsdDeclaration(DateTime reportingPeriod, Guid authorisedTraderId, IDomainEntitiesProvider domainEntitiesProvider, string branchReference = null)
        {
            // Looks up the FSD declaration for a trader and reporting period, optionally narrowed
            // by branch.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // With the default branchReference of null, the request carries no branch filter
                // value.
                GetFsdDeclarationResponse response = wrapper.Channel.GetFsdDeclaration(new GetFsdDeclarationRequest
                {
                    AuthorisedTraderId = authorisedTraderId,
                    ReportingPeriod = reportingPeriod,
                    BranchReference = branchReference
                });

                // Returns null when the service finds no FSD declaration for these filters.
                return response.FsdDeclarationSummary == null ? null : FsdDeclarationSummaryDtoMapper.ToDomain(response.FsdDeclarationSummary, domainEntitiesProvider);
            }
        }

        public void LinkFsdToReportedDeclarations(IFsdDeclarationSummary fsdDeclaration, IList<IUnreportedCfspDeclarationSummary> unreportedCfspDeclarationSummaryList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Sends the link request; nothing is returned or mapped back.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Only fsdDeclaration.Id is taken from the FSD object, while the unreported list
                // is mapped item by item to DTOs. Both arguments must be non-null, since the Id is
                // read and the list is enumerated before the call.
                wrapper.Channel.LinkFsdToReportedDeclarations(new LinkFsdToReportedDeclarationsRequest
                {
                    FsdDeclarationId = fsdDeclaration.Id,
                    UnreportedCfspDeclarationSummaryList = unreportedCfspDeclarationSummaryList.Select(x => UnreportedCfspDeclarationSummaryDtoMapper.ToDto(x)).ToList()
                });
            }
        }

        /// <summary>
        /// This method gets supplementary summary information for an orphaned declaration.
        /// This method must be used to get supplementary summaries for orphaned declarations - GetCfspSupplementarySummary() must be used for frontier declarations
        /// </summary>
        /// <param name="declarationId">The ID of the orphaned declaration</param>
        /// <param name="domainEntitiesProvider">Entities provider</param>
        public ICfspOrphanedSupplementarySummary GetCfspOrphanedSupplementarySummary(Guid declarationId, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Orphaned counterpart of GetCfspSupplementarySummary, with its own operation and
            // mapper.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Only DeclarationId is sent.
                GetCfspOrphanedSupplementarySummaryResponse response = wrapper.Channel.GetCfspOrphanedSupplementarySummary(new GetCfspOrphanedSupplementarySummaryRequest
                {
                    DeclarationId = declarationId
                });

                // Returns null when no orphaned summary exists; the payload shares the property
                // name SupplementarySummary with the non-orphaned reply.
                return response.SupplementarySummary == null ? null : CfspOrphanedSupplementarySummaryDtoMapper.ToDomain(response.SupplementarySummary, domainEntitiesProvider);
            }
        }

        /// <summary>
        /// This methods updates supplementary summary for an orphaned declaration.
        /// This method must be used to update supplementary summaries for orphaned declarations - UpdateCfspSupplementarySummary() must be used for frontier declarations
        /// </summary>
        /// <param name="summary">The summary to be updated</param>
        /// <param name="domainEntitiesProvider">Entities provider</param>
        public void UpdateCfspOrphanedSupplementarySummary(ICfspOrphanedSupplementarySummary summary, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // No reply is read, so nothing the service changes comes back to the caller.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The request property is named CfspSupplementarySummaryToUpdate, the same name as
                // the non-orphaned update, but it is filled through the orphaned mapper.
                wrapper.Channel.UpdateCfspOrphanedSupplementarySummary(new UpdateCfspOrphanedSupplementarySummaryRequest
                {
                    CfspSupplementarySummaryToUpdate = CfspOrphanedSupplementarySummaryDtoMapper.ToDto(summary)
                });
            }
        }

        /// <summary>
        /// Notifies the declaration service that a declaration has been saved
        /// </summary>
        /// <param name="declarationId">Declaration identifier</param>
        public void AfterDeclarationSaved(Guid declarationId)
        {
            // The service's reply is not read; only completion or an exception tells the caller
            // anything.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Only the Guid is sent. AfterDeclarationDeleted, by contrast, takes an
                // IEntityIdentifier.
                wrapper.Channel.AfterDeclarationSaved(new AfterDeclarationSavedRequest { DeclarationId = declarationId });
            }
        }

        public ICrmDeclarationDefaultData GetDeclarationDefaultData(Guid accountId, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Fetches default declaration data for a CRM account.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The key is the account id, not a declaration id.
                GetDeclarationDefaultDataResponse response = wrapper.Channel.GetDeclarationDefaultData(new GetDeclarationDefaultDataRequest { AccountId = accountId });

                // Returns null when the account has no default data.
                return response.DeclarationDefaultData == null ? null : DeclarationDefaultDataDtoMapper.ToDomain(response.DeclarationDefaultData, domainEntitiesProvider);
            }
        }

        public IGbDeclaration GetGbDeclaration(string ducr, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Delegates with a null part, so the request goes out with DucrPart unset and the
            // service decides which part matches.
            return GetGbDeclaration(ducr, null, domainEntitiesProvider);
        }

        /// <summary>
        /// Gets the GbDeclaration from the declaration service based on the Ducr query.
        /// </summary>
        /// <param name="ducr">DUCR for the declaration to return.</param>
        /// <param name="part">DUCR part for the declaration to return.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        [Obsolete("Use GetGbDeclarationByDucr() method instead)")]
        public IGbDeclaration GetGbDeclaration(string ducr, string part, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Marked obsolete in favour of GetGbDeclarationByDucr, which uses a different service
            // operation and the stored provider.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // DUCR and part are sent as given; part may be null when called through the
                // two-argument overload.
                GetGbDeclarationResponse response = wrapper.Channel.GetGbDeclaration(new GetGbDeclarationRequest
                {
                    Ducr = ducr,
                    DucrPart = part
                });

                // Returns null when no declaration matches.
                return response.Declaration != null ? GbDeclarationDtoMapper.ToDomain(response.Declaration, domainEntitiesProvider) : null;
            }
        }

        public IGbDeclaration GetGbDeclarationByDucr(string ducr, string partNumber)
        {
            // Unlike the obsolete overload, this variant maps with m_DomainEntitiesProvider, so
            // the instance must have been built with a provider.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Declaration is read straight off the reply; the reply object itself is not
                // null-checked.
                var gbDeclaration = wrapper.Channel.GetGbDeclarationByDucr(new GetGbDeclarationByDucrRequest
                {
                    DeclarationUcr = ducr,
                    DeclarationUcrPartNumber = partNumber
                }).Declaration;

                // Returns null when the service finds no declaration for the DUCR and part number.
                return gbDeclaration == null ? null : GbDeclarationDtoMapper.ToDomain(gbDeclaration, m_DomainEntitiesProvider);
            }
        }

        public IGbDeclaration CreateAndSendGbDeclaration(IGbDeclaration gbDeclaration, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Creates and sends in one service call; CreateGbDeclaration below only creates.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The domain declaration is mapped to a DTO before the call.
                var response = wrapper.Channel.CreateAndSendGbDeclaration(new CreateAndSendGbDeclarationRequest
                {
                    Declaration = GbDeclarationDtoMapper.ToDto(gbDeclaration)
                });

                // Returns the service's version of the declaration, or null if the reply carries
                // none.
                return response.Declaration != null ? GbDeclarationDtoMapper.ToDomain(response.Declaration, domainEntitiesProvider) : null;
            }

        }

        public IGbDeclaration CreateGbDeclaration(IGbDeclaration gbDeclaration, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Create-only counterpart of CreateAndSendGbDeclaration.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Same DTO mapping as the create-and-send call; only the operation differs.
                var response = wrapper.Channel.CreateGbDeclaration(new CreateGbDeclarationRequest
                {
                    Declaration = GbDeclarationDtoMapper.ToDto(gbDeclaration)
                });

                // Null when the reply has no declaration; otherwise the mapped result.
                return response.Declaration != null ? GbDeclarationDtoMapper.ToDomain(response.Declaration, domainEntitiesProvider) : null;
            }
        }

        public void DeleteDeclaration(string declarationUcr, string declarationUcrPartNumber)
        {
            // Deletes by natural key (UCR plus part number) rather than by Guid or entity
            // identifier.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Both key parts are sent as given, with no local validation.
                wrapper.Channel.DeleteDeclaration(new DeleteDeclarationRequest
                {
                    DeclarationUcr = declarationUcr,
                    DeclarationUcrPartNumber = declarationUcrPartNumber
                });
            }
        }

        public void SendDeclaration(IEntityIdentifier declarationIdentifier)
        {
            // Requests sending of an existing declaration identified by entity identifier; no
            // result is returned.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The identifier is converted through EntityIdentifierDtoMapper, as in all the
                // identifier-based calls below.
                wrapper.Channel.SendDeclaration(new SendDeclarationRequest
                {
                    EntityIdentifier = EntityIdentifierDtoMapper.ToDto(declarationIdentifier)
                });
            }
        }

        public ICpcDetail GetCpcDetails(string cpcCode, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Looks up details for one CPC code.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The code string is sent unchanged.
                GetCpcDetailsResponse response = wrapper.Channel.GetCpcDetails(new GetCpcDetailsRequest { CpcCode = cpcCode });

                // Returns null when the service has no detail for the code.
                return response.CpcDetail != null ? CpcDetailDtoMapper.ToDomain(response.CpcDetail, domainEntitiesProvider) : null;
            }
        }

        public IList<IMeasurePreferenceCorrelation> GetMeasurePreferenceCorrelation(string preferenceCode, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Looks up correlations for one preference code.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The request carries only PreferenceCode.
                GetMeasurePreferenceCorrelationResponse response = wrapper.Channel.GetMeasurePreferenceCorrelation(
                    new GetMeasurePreferenceCorrelationRequest { PreferenceCode = preferenceCode });


                // A null list from the service becomes a new empty list, so callers can enumerate
                // without a null check, unlike the FSD list getters, which return null.
                return response.MeasurePreferenceCorrelations == null
                    ? new List<IMeasurePreferenceCorrelation>()
                    : response.MeasurePreferenceCorrelations.Select(x => MeasurePreferenceCorrelationDtoMapper.ToDomain(x, domainEntitiesProvider)).ToList();

            }
        }

        public IList<IMeasurePreferenceCorrelation> GetMeasurePreferenceCorrelationByMeasureGroup(string measureGroupCode, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Same lookup keyed by measure group instead of preference code.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The request carries only MeasureGroupCode.
                GetMeasurePreferenceCorrelationByMeasureGroupResponse response = wrapper.Channel.GetMeasurePreferenceCorrelationByMeasureGroup(
                    new GetMeasurePreferenceCorrelationByMeasureGroupRequest { MeasureGroupCode = measureGroupCode });

                // Null becomes an empty list here as well; each correlation goes through the same
                // mapper as the preference-code lookup.
                return response.MeasurePreferenceCorrelations == null
                    ? new List<IMeasurePreferenceCorrelation>()
                    : response.MeasurePreferenceCorrelations.Select(x => MeasurePreferenceCorrelationDtoMapper.ToDomain(x, domainEntitiesProvider)).ToList();

            }
        }

        public string GetDucrForOutOfWarehouseDeclaration(IEntityIdentifier intoWarehouseDeclarationIdentifier)
        {
            // Asks the service for the DUCR to use for the out-of-warehouse declaration linked to
            // the given into-warehouse declaration.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Only the into-warehouse identifier is sent.
                GetDucrForOutOfWarehouseDeclarationResponse response = wrapper.Channel.GetDucrForOutOfWarehouseDeclaration(
                    new GetDucrForOutOfWarehouseDeclarationRequest { DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(intoWarehouseDeclarationIdentifier) });

                // Joins UCR and part with a slash. For UCR "ABC" and part "1" the result is
                // "ABC/1"; string.Format renders a null part as empty, giving "ABC/", and if both
                // are null the result is "/". The response itself is dereferenced, so a null reply
                // throws here.
                return string.Format("{0}/{1}", response.DeclarationUcr, response.DeclarationUcrPartNumber);
            }
        }

        public IList<ICrmCpcDefault> GetCrmCpcDefaults(IEntityIdentifier accountIdentifier, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Fetches CPC defaults for an account.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The account identifier is mapped to a DTO for the request.
                GetCrmCpcDefaultsResponse response = wrapper.Channel.GetCrmCpcDefaults(
                    new GetCrmCpcDefaultsRequest { EntityIdentifier = EntityIdentifierDtoMapper.ToDto(accountIdentifier) });

                // A null list becomes an empty list; otherwise each default is mapped and
                // materialised.
                return response.CrmCpcDefaults != null ? response.CrmCpcDefaults.Select(x => CrmCpcDefaultDtoMapper.ToDomain(x, domainEntitiesProvider)).ToList() : new List<ICrmCpcDefault>();
            }
        }

        public void SaveCrmCpcDefaults(IEntityIdentifier accountIdentifier, IList<ICrmCpcDefault> crmCpcDefaults)
        {
            // Saves the full set of CPC defaults for an account.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The request starts with an empty, non-null list, so an empty input still sends
                // an empty list rather than null.
                SaveCrmCpcDefaultsRequest request = new SaveCrmCpcDefaultsRequest
                {
                    ParentAccount = EntityIdentifierDtoMapper.ToDto(accountIdentifier),
                    CrmCpcDefaults = new List<CrmCpcDefaultDto>(),
                };

                // Any() enumerates the input, so crmCpcDefaults must not be null.
                if (crmCpcDefaults.Any())
                {
                    // Replaces the empty list with the mapped defaults in input order.
                    request.CrmCpcDefaults = crmCpcDefaults.Select(x => CrmCpcDefaultDtoMapper.ToDto(x)).ToList();
                }

                // No reply is read.
                wrapper.Channel.SaveCrmCpcDefaults(request);
            }
        }

        public IList<string> CanDeleteDeclaration(IEntityIdentifier declarationIdentifier)
        {
            // Asks the service whether the declaration can be deleted, returning its list of
            // reasons.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The identifier is mapped to a DTO for the request.
                CanDeleteDeclarationResponse response = wrapper.Channel.CanDeleteDeclaration(
                    new CanDeleteDeclarationRequest { DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(declarationIdentifier) });

                // Both a null reply and a null Reasons list yield a new empty list. Otherwise the
                // service's list itself is returned, so callers never receive null.
                return (response == null || response.Reasons == null) ? new List<string>() : response.Reasons;
            }
        }

        public ICommodityMeasurePreferenceCorrelation GetCommodityMeasureForDuty(string commodityCode, ICpcCodeLookup cpc, IPreferenceCodeLookup preferenceCode, ICountryLookup country, string quota)
        {
            // Finds the measure correlation used for duty, using the stored provider for mapping.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Builds the lookup request from the commodity code, country, preference code, CPC
                // and quota.
                GetCommodityMeasureForDutyResponse response = wrapper.Channel.GetCommodityMeasureForDuty(

                    new GetCommodityMeasureForDutyRequest
                    {
                        CommodityCode = commodityCode,
                        Country = CountryLookupDtoMapper.ToDto(country),
                        PreferenceCode = (preferenceCode != null) ? PreferenceCodeLookupDtoMapper.ToDto(preferenceCode) : null,
                        CustomsProcedureCode = CpcCodeLookupDtoMapper.ToDto(cpc),
                        Quota = quota
                    });

                // Null reply or null correlation gives null; otherwise the result is mapped with
                // m_DomainEntitiesProvider, not a caller-supplied provider.
                return response != null && response.CommodityMeasurePreferenceCorrelation != null ? CommodityMeasurePreferenceCorrelationMapper.ToDomain(response.CommodityMeasurePreferenceCorrelation, m_DomainEntitiesProvider) : null;
            }
        }

        public IList<ICommodityMeasurePreferenceCorrelation> GetCommodityMeasuresForVat(string commodityCode, ICpcCodeLookup cpc, IPreferenceCodeLookup preferenceCode)
        {
            // VAT variant: returns a list and takes no country or quota.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Builds the request from commodity code, preference code and CPC.
                GetCommodityMeasuresForVatResponse response = wrapper.Channel.GetCommodityMeasuresForVat(
                    new GetCommodityMeasuresForVatRequest
                    {
                        CommodityCode = commodityCode,
                        PreferenceCode = PreferenceCodeLookupDtoMapper.ToDto(preferenceCode),
                        CustomsProcedureCode = CpcCodeLookupDtoMapper.ToDto(cpc)
                    });

                // Returns null, not an empty list, when the reply or its list is missing; items
                // are mapped with the stored provider.
                return response != null && response.CommodityMeasurePreferenceCorrelations != null
                           ? response.CommodityMeasurePreferenceCorrelations.Select(x => CommodityMeasurePreferenceCorrelationMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList()
                           : null;
            }
        }

        public IList<ICommodityMeasurePreferenceCorrelation> GetCommodityMeasureForOtherRevenue(string commodityCode, ICpcCodeLookup cpc, IPreferenceCodeLookup preferenceCode)
        {
            // The method name is singular, but it calls the plural
            // GetCommodityMeasuresForOtherRevenue operation and returns a list.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Same request shape as the VAT lookup.
                GetCommodityMeasuresForOtherRevenueResponse response = wrapper.Channel.GetCommodityMeasuresForOtherRevenue(
                    new GetCommodityMeasuresForOtherRevenueRequest
                    {
                        CommodityCode = commodityCode,
                        PreferenceCode = PreferenceCodeLookupDtoMapper.ToDto(preferenceCode),
                        CustomsProcedureCode = CpcCodeLookupDtoMapper.ToDto(cpc)
                    });

                // Same null handling as the VAT lookup: null when absent, mapped list otherwise.
                return response != null && response.CommodityMeasurePreferenceCorrelations != null
                           ? response.CommodityMeasurePreferenceCorrelations.Select(x => CommodityMeasurePreferenceCorrelationMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList()
                           : null;
            }
        }

        public IGbDeclaration GetGbDeclarationByMucr(string mucr, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // MUCR lookup that maps with the caller's provider and leaves DoNotLockDatabase unset
            // in the request.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Only Mucr is filled.
                var response = wrapper.Channel.GetGbDeclarationByMucr(new GetGbDeclarationByMucrRequest
                {
                    Mucr = mucr
                });

                // Returns null when no declaration matches the MUCR.
                return response.Declaration != null ? GbDeclarationDtoMapper.ToDomain(response.Declaration, domainEntitiesProvider) : null;
            }
        }

        public IGbDeclaration GetGbDeclarationByMucr(string mucr, bool doNotLockDatabase)
        {
            // Overload that passes DoNotLockDatabase through and maps with the stored provider
            // instead of a parameter.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Declaration is read directly from the reply.
                var declarationDto = wrapper.Channel.GetGbDeclarationByMucr(new GetGbDeclarationByMucrRequest
                {
                    Mucr = mucr,
                    DoNotLockDatabase = doNotLockDatabase
                }).Declaration;


                // Null when nothing matches; otherwise mapped with m_DomainEntitiesProvider.
                return declarationDto == null ? null : GbDeclarationDtoMapper.ToDomain(declarationDto, m_DomainEntitiesProvider);
            }
        }

        public IGbDeclaration UpdateGbDeclaration(IGbDeclaration declarationToUpdate)
        {
            // Sends the whole declaration and returns the service's updated copy.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The domain declaration is mapped to a DTO before the call.
                var response = wrapper.Channel.UpdateGbDeclaration(new UpdateGbDeclarationRequest { GbDeclaration = GbDeclarationDtoMapper.ToDto(declarationToUpdate) });

                // Returns null if the reply or its declaration is missing; the result is mapped
                // with the stored provider.
                return response != null && response.GbDeclaration != null ? GbDeclarationDtoMapper.ToDomain(response.GbDeclaration, m_DomainEntitiesProvider) : null;
            }
        }

        public IGbDeclaration MapXmlToGbDeclaration(string declarationXml)
        {
            // The XML string is sent to the service, which performs the conversion; this client
            // only maps the resulting DTO.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The XML is passed unchanged in the Xml property.
                var response = wrapper.Channel.MapXmlToGbDeclaration(new MapXmlToGbDeclarationRequest { Xml = declarationXml });

                // Null reply or null DTO gives null; the result is mapped with
                // m_DomainEntitiesProvider.
                return response != null && response.GbDeclarationDto != null ? GbDeclarationDtoMapper.ToDomain(response.GbDeclarationDto, m_DomainEntitiesProvider) : null;
            }
        }

        public IEntityIdentifier DetermineCfspFrontierDeclaration(IList<IEntityIdentifier> declarationsToCheck)
        {
            // Sends candidate identifiers and gets back the one the service picks as the frontier
            // declaration.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Each candidate is mapped in order; declarationsToCheck must be non-null because
                // it is enumerated.
                var response = wrapper.Channel.DetermineCfspFrontierDeclaration(new DetermineCfspFrontierDeclarationRequest
                {
                    DeclarationsToCheck = declarationsToCheck.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList()
                });

                // Returns null when the service picks none; the identifier is mapped with the
                // stored provider.
                return response.FrontierDeclarationIdentifier != null ? EntityIdentifierDtoMapper.ToDomain(response.FrontierDeclarationIdentifier, m_DomainEntitiesProvider) : null;
            }
        }

        public void AfterDeclarationDeleted(IEntityIdentifier declarationIdentifier)
        {
            // Notification call keyed by entity identifier; no reply is read.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Only the identifier is sent.
                wrapper.Channel.AfterDeclarationDeleted(new AfterDeclarationDeletedRequest
                {
                    DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(declarationIdentifier)
                });
            }
        }

        public string GetDeclarationUcr(IEntityIdentifier declarationIdentifier)
        {
            // The response is null-propagated, so a null reply gives a null UCR instead of
            // throwing.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Returns only the DeclarationUcr string; other reply fields are ignored.
                return (wrapper.Channel.GetDeclarationUcr(new GetDeclarationUcrRequest { DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(declarationIdentifier) }))?.DeclarationUcr;
            }
        }

        public void AddErrorResponses(IEntityIdentifier declarationIdentifier, DateTime responseTime, IList<IGbSadErrorResponse> errorResponses)
        {
            // Records error responses against a declaration with one shared response time.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The identifier, time and mapped errors travel in one request.
                wrapper.Channel.AddErrorResponses(new AddErrorResponsesRequest
                {
                    DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(declarationIdentifier),
                    ResponseTime = responseTime,
                    ErrorResponses = errorResponses.Select(x => GbSadErrorResponseDtoMapper.ToDto(x)).ToList()
                });
            }
        }

        public string GetLatestCusdecMessage(IEntityIdentifier declarationIdentifier)
        {
            // Returns the latest CUSDEC message text for a declaration.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The ?. on the reply makes a null response yield null rather than throwing.
                return (wrapper.Channel.GetLatestCusdecMessage(new GetLatestCusdecMessageRequest
                {
                    DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(declarationIdentifier)
                }))?.Message;
            }
        }

        public IGbDeclaration GetGbDeclarationById(IEntityIdentifier declarationIdentifier)
        {
            // Fetches a declaration by entity identifier, mapping with the stored provider.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The identifier is mapped to a DTO for the request.
                var response = wrapper.Channel.GetGbDeclarationById(new GetGbDeclarationByIdRequest { DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(declarationIdentifier) });
                // response?.Declaration treats a null reply and a null declaration the same way,
                // both returning null.
                return response?.Declaration == null ? null : GbDeclarationDtoMapper.ToDomain(response.Declaration, m_DomainEntitiesProvider);
            }
        }

        public IRemovalDeclaration GetRemovalDeclaration(IEntityIdentifier removalDeclarationIdentifier)
        {
            // Same pattern as GetGbDeclarationById, for removal declarations.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The identifier is mapped to a DTO for the request.
                var response = wrapper.Channel.GetRemovalDeclaration(new GetRemovalDeclarationRequest { RemovalDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(removalDeclarationIdentifier) });
                // Null reply or payload gives null; otherwise the removal declaration is mapped
                // with m_DomainEntitiesProvider.
                return response?.RemovalDeclaration == null ? null : RemovalDeclarationDtoMapper.ToDomain(response.RemovalDeclaration, m_DomainEntitiesProvider);
            }
        }

        public IGbSadAcceptanceResponse GetLastAcceptedResponse(IEntityIdentifier gbDeclarationIdentifier)
        {
            // Fetches the last accepted response for a declaration.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // AcceptanceResponse is read straight off the reply; only that DTO is checked for
                // null.
                GbSadAcceptanceResponseDto response = wrapper.Channel.GetLastAcceptedResponse(new GetLastAcceptedResponseRequest
                {
                    GbDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(gbDeclarationIdentifier)
                }).AcceptanceResponse;

                // Null when no accepted response exists; mapped with the stored provider
                // otherwise.
                return response != null ? GbSadAcceptanceResponseDtoMapper.ToDomain(response, m_DomainEntitiesProvider) : null;
            }
        }

        public IList<string> GetDeclarationUcrPartNumbersAssociatedToDeclaration(string declarationUcr)
        {
            // Lists part numbers sharing one UCR.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The service's PartNumbers list is returned as-is with no null replacement, so
                // callers may receive null.
                return wrapper.Channel.GetDeclarationUcrPartNumbersAssociatedToDeclaration(new GetDeclarationUcrPartNumbersAssociatedToDeclarationRequest { DeclarationUcr = declarationUcr }).PartNumbers;
            }
        }

        public void UpdateDeclarationDefaults(ICrmDeclarationDefaultData declarationDefault)
        {
            // Updates CRM declaration defaults; no reply is read.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The defaults are mapped with the same mapper used for reading them in
                // GetDeclarationDefaultData.
                wrapper.Channel.UpdateDeclarationDefaults(new UpdateDeclarationDefaultsRequest
                {
                    DeclarationDefaults = DeclarationDefaultDataDtoMapper.ToDto(declarationDefault)
                });
            }
        }

        public IList<UnarrivedRoadDeclaration> GetUnarrivedRoadDeclarations(IEntityIdentifier entityTypeIdentifier, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Builds UnarrivedRoadDeclaration objects directly in this method rather than through
            // a dedicated mapper.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // UnarrivedRoadDeclarations is enumerated without a null check, so the reply must
                // carry a list.
                return wrapper.Channel.GetUnarrivedRoadDeclarations(new GetUnarrivedRoadDeclarationsRequest
                {
                    EntityTypeIdentifier = EntityIdentifierDtoMapper.ToDto(entityTypeIdentifier)
                }).UnarrivedRoadDeclarations.Select(x => new UnarrivedRoadDeclaration
                {
                    TransportId = x.TransportId,
                    DeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(x.EntityTypeIdentifier, domainEntitiesProvider),
                    TransportCountry = x.TransportCountry == null ? null : CountryLookupDtoMapper.ToDomain(x.TransportCountry, domainEntitiesProvider)
                }).ToList();
            }
        }

        public void ArriveRoadDeclarations(IList<IEntityIdentifier> declarationIdentifiers, string transportId, ICountryLookup transportCountryLookup)
        {
            // Marks the listed road declarations as arrived for one transport; no reply is read.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                wrapper.Channel.ArriveRoadDeclarations(new ArriveRoadDeclarationsRequest
                {
                    CountryLookup = transportCountryLookup != null ? CountryLookupDtoMapper.ToDto(transportCountryLookup) : null,
                    TransportId = transportId,
                    DeclarationIdentifiers = declarationIdentifiers.Select(identifier => EntityIdentifierDtoMapper.ToDto(identifier)).ToList()
                });
            }
        }

        public void CreateDeclarationDefaults(ICrmDeclarationDefaultData declarationDefault)
        {
            // Creates CRM declaration defaults; no reply is read.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Note the request property is DeclarationDefaultData here but DeclarationDefaults
                // in the update request.
                wrapper.Channel.CreateDeclarationDefaults(new CreateDeclarationDefaultsRequest { DeclarationDefaultData = DeclarationDefaultDataDtoMapper.ToDto(declarationDefault) });
            }
        }

        public int GetDeclarationItemCountAssociatedToShipments(IList<IEntityIdentifier> shipmentIdentifiers)
        {
            // Counts declaration items linked to the given shipments.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // Each shipment identifier is mapped; the list must be non-null.
                var response = wrapper.Channel.GetDeclarationItemCountAssociatedToShipments(new GetDeclarationItemCountAssociatedToShipmentsRequest
                {
                    ShipmentIdentifiers = shipmentIdentifiers.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList()
                });

                // A null reply yields 0 through ?. and ??, so callers cannot tell "no reply" from
                // a count of zero.
                return response?.ItemCount ?? 0;
            }
        }

        public void InterrogateUnclearedImportDeclarations()
        {
            // Triggers a server-side pass over uncleared import declarations; nothing is sent or
            // returned.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The request is empty.
                wrapper.Channel.InterrogateUnclearedImportDeclarations(new InterrogateUnclearedImportDeclarationsRequest());
            }
        }

        public void UpdateDeclarationStatusByNaturalKey(string declarationUcr, string declarationUcrPart, Guid declarationStatusId, DateTime statusDate)
        {
            // Sets a declaration's status by UCR and part rather than by identifier.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // statusDate is sent as StatusDateTime, and the part goes in DeclarationUcrPart
                // (not DeclarationUcrPartNumber as in other requests).
                wrapper.Channel.UpdateDeclarationStatusByNaturalKey(new UpdateDeclarationStatusByNaturalKeyRequest
                {
                    DeclarationUcr = declarationUcr,
                    DeclarationUcrPart = declarationUcrPart,
                    DeclarationStatusId = declarationStatusId,
                    StatusDateTime = statusDate
                });
            }
        }

        public void SetManualClearanceState(IEntityIdentifier declarationIdentifier, bool isCleared)
        {
            // Sets or clears the manual clearance flag; no reply is read.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // The identifier is mapped and the flag is sent as given.
                wrapper.Channel.SetManualClearanceState(new SetManualClearanceStateRequest
                {
                    DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(declarationIdentifier),
                    IsCleared = isCleared
                });
            }
        }

        public void UpdateDeclarationIcsCode(string declarationUcr, string declarationUcrPartNumber, string icsCode)
        {
            // Updates the ICS code of a declaration found by UCR and part number; no reply is
            // read.
            using (ServiceClientWrapper<IDeclarationService> wrapper = GetDisposableProxy())
            {
                // All three values are sent unchanged, with no local validation.
                wrapper.Channel.UpdateDeclarationIcsCode(new UpdateDeclarationIcsCodeRequest
                {
                    DeclarationUcr = declarationUcr,
                    DeclarationUcrPartNumber = declarationUcrPartNumber,
                    IcsCode = icsCode
                });
            }
        }
    }
}
