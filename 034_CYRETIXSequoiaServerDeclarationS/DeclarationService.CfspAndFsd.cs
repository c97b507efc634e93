/*
 * Exposes the configuration, CFSP summary, FSD, declaration-default and GB-creation operations.
 * Each one turns request DTOs into data-provider or CfspDeclarationServiceImpl calls and maps the
 * domain results back to DTOs. Reads gated by LicenseChecker.CheckEnabledForCfsp return an empty
 * response, not a fault, when the check fails or no data exists. Calls that go to the CFSP
 * implementation build a fresh CfspDeclarationServiceImpl each time from the same lookup service,
 * client factory, entity provider and data provider. Creating a GB declaration runs through
 * SaveGbDeclaration, which calls AfterDeclarationSaved, so CFSP summary generation and warehousing
 * maintenance follow each successful create made here.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.DataContracts;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;

namespace CYRETIX.Sequoia.DeclarationService
{
    public partial class DeclarationService : Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService
    {
        /// <summary>
        /// Nothing in the request is read. The provider's single configuration is mapped straight
        /// into the response.
        /// </summary>
        public GetDeclarationConfigurationResponse GetDeclarationConfiguration(GetDeclarationConfigurationRequest request)
        {
            var response = new GetDeclarationConfigurationResponse();

            Logger.Debug(x => x.Message("Received request to get DeclarationConfiguration"));

            Logger.Debug("Invoking Declaration data provider to get DeclarationConfiguration");
            IDeclarationConfiguration configuration = DataProvider.GetDeclarationConfiguration();

            response.DeclarationConfiguration = DeclarationConfigurationDtoMapper.ToDto(configuration);
            return response;
        }

        /// <summary>
        /// When CFSP is not licensed, or the provider finds no frontier summary for the declaration
        /// ID, FrontierSummary stays null and the caller gets an empty response.
        /// </summary>
        public GetCfspFrontierSummaryResponse GetCfspFrontierSummary(GetCfspFrontierSummaryRequest request)
        {
            var response = new GetCfspFrontierSummaryResponse();

            if (LicenseChecker.CheckEnabledForCfsp(DataProvider))
            {
                ICfspDeclarationFrontierSummary frontierSummary = DataProvider.GetCfspDeclarationFrontierSummary(request.DeclarationId);
                if (frontierSummary != null)
                {
                    response.FrontierSummary = CfspDeclarationFrontierSummaryDtoMapper.ToDto(frontierSummary);
                }
            }

            return response;
        }

        /// <summary>
        /// Same licence-gated pattern as the frontier summary. An unlicensed system or an unknown
        /// declaration yields a response with SupplementarySummary left null.
        /// </summary>
        public GetCfspSupplementarySummaryResponse GetCfspSupplementarySummary(GetCfspSupplementarySummaryRequest request)
        {
            var response = new GetCfspSupplementarySummaryResponse();

            if (LicenseChecker.CheckEnabledForCfsp(DataProvider))
            {
                ICfspSupplementarySummary supplementarySummary = DataProvider.GetSupplementarySummaryFromDeclaration(request.DeclarationId);
                if (supplementarySummary != null)
                {
                    response.SupplementarySummary = CfspSupplementarySummaryDtoMapper.ToDto(supplementarySummary);
                }
            }

            return response;
        }

        /// <summary>
        /// No licence check happens at this level. LicenseChecker is handed to the CFSP
        /// implementation with the FSD declaration ID, and its rows are returned as produced.
        /// </summary>
        public GetFsdDeclarationReportResponse GetFsdDeclarationReport(GetFsdDeclarationReportRequest request)
        {
            var response = new GetFsdDeclarationReportResponse();
            var cfspService = new CfspDeclarationServiceImpl(m_LookupService, m_ServiceClientFactory, DomainEntitiesProvider, DataProvider);
            response.ReportRows = cfspService.GetFsdDeclarationReport(request.FsdDeclarationId, LicenseChecker);
            return response;
        }

        public GetDeclarationsForFsdResponse GetDeclarationsForFsd(GetDeclarationsForFsdRequest request)
        {
            var response = new GetDeclarationsForFsdResponse();
            var cfspService = new CfspDeclarationServiceImpl(m_LookupService, m_ServiceClientFactory, DomainEntitiesProvider, DataProvider);

            // The trader, reporting period and branch reference all go to the CFSP implementation.
            // A null result leaves the list unset rather than empty, so callers see either null or
            // a list.
            IList<IUnreportedCfspDeclarationSummary> summaries = cfspService.GetDeclarationsForFsd(request.AuthorisedTraderId, request.ReportingPeriod, LicenseChecker, request.BranchReference);
            if (summaries != null)
            {
                response.UnreportedCfspDeclarationSummaryList = summaries.Select(x => UnreportedCfspDeclarationSummaryDtoMapper.ToDto(x)).ToList();
            }

            return response;
        }

        public GetFsdDeclarationResponse GetFsdDeclaration(GetFsdDeclarationRequest request)
        {
            var response = new GetFsdDeclarationResponse();

            // The reporting-period value from the request is first resolved to a period record.
            // Its StartDate and EndDate then bound the FSD summary lookup for the trader and
            // branch.
            ICfspReportingPeriod reportingPeriod = DataProvider.GetCfspReportingPeriod(request.ReportingPeriod);
            IFsdDeclarationSummary fsdSummary = DataProvider.GetFinalSupplementaryDeclarationSummary(request.AuthorisedTraderId, reportingPeriod.StartDate, reportingPeriod.EndDate, request.BranchReference);
            // Finding no FSD for that trader and period is not an error. The response goes back
            // with FsdDeclarationSummary null.
            if (fsdSummary == null)
            {
                return response;
            }

            response.FsdDeclarationSummary = FsdDeclarationSummaryDtoMapper.ToDto(fsdSummary);
            return response;
        }

        public LinkFsdToReportedDeclarationsResponse LinkFsdToReportedDeclarations(LinkFsdToReportedDeclarationsRequest request)
        {
            var cfspService = new CfspDeclarationServiceImpl(m_LookupService, m_ServiceClientFactory, DomainEntitiesProvider, DataProvider);
            // Every unreported summary DTO is converted to a domain object before the call, so the
            // whole list is built up front. The response carries no data and only signals success.
            cfspService.LinkFsdToDeclarations(
                request.FsdDeclarationId,
                request.UnreportedCfspDeclarationSummaryList.Select(x => UnreportedCfspDeclarationSummaryDtoMapper.ToDomain(x, DomainEntitiesProvider)).ToList(),
                LicenseChecker);
            return new LinkFsdToReportedDeclarationsResponse();
        }

        /// <summary>
        /// Licence-gated like the other summary reads. An absent orphaned summary leaves
        /// SupplementarySummary null.
        /// </summary>
        public GetCfspOrphanedSupplementarySummaryResponse GetCfspOrphanedSupplementarySummary(GetCfspOrphanedSupplementarySummaryRequest request)
        {
            var response = new GetCfspOrphanedSupplementarySummaryResponse();

            if (LicenseChecker.CheckEnabledForCfsp(DataProvider))
            {
                ICfspOrphanedSupplementarySummary orphanedSummary = DataProvider.GetOrphanedSupplementarySummaryFromDeclaration(request.DeclarationId);
                if (orphanedSummary != null)
                {
                    response.SupplementarySummary = CfspOrphanedSupplementarySummaryDtoMapper.ToDto(orphanedSummary);
                }
            }

            return response;
        }

        /// <summary>
        /// The DTO is mapped to a domain summary with the entity provider and passed to the CFSP
        /// implementation. No licence check is made here, and only an empty response is returned.
        /// </summary>
        public UpdateCfspOrphanedSupplementarySummaryResponse UpdateCfspOrphanedSupplementarySummary(UpdateCfspOrphanedSupplementarySummaryRequest request)
        {
            var cfspService = new CfspDeclarationServiceImpl(m_LookupService, m_ServiceClientFactory, DomainEntitiesProvider, DataProvider);
            cfspService.UpdateCfspOrphanedSupplementarySummary(CfspOrphanedSupplementarySummaryDtoMapper.ToDomain(request.CfspSupplementarySummaryToUpdate, DomainEntitiesProvider));
            return new UpdateCfspOrphanedSupplementarySummaryResponse();
        }

        /// <summary>
        /// Post-save hook, also called by SaveGbDeclaration after a GB declaration is created. CFSP
        /// summary generation runs first, then warehousing maintenance; an exception in the first
        /// stops the second from running.
        /// </summary>
        public AfterDeclarationSavedResponse AfterDeclarationSaved(AfterDeclarationSavedRequest request)
        {
            var cfspService = new CfspDeclarationServiceImpl(m_LookupService, m_ServiceClientFactory, DomainEntitiesProvider, DataProvider);
            cfspService.GenerateCfspSummary(request.DeclarationId, LicenseChecker);

            // OperationContext.Current is only set on a thread serving a WCF call, so the
            // credential depends on this running inside such a call.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            var warehousingService = new WarehousingDeclarationServiceImpl();
            warehousingService.MaintainWarehousingDeclaration(request.DeclarationId, DataProvider, DomainEntitiesProvider, m_LookupServerService, credential);

            return new AfterDeclarationSavedResponse();
        }

        public GetDeclarationDefaultDataResponse GetDeclarationDefaultData(GetDeclarationDefaultDataRequest request)
        {
            var response = new GetDeclarationDefaultDataResponse();

            Logger.Debug(x => x.Message("Received request to fetch Crm Declaration Default Data for Account Id [{0}]", request.AccountId));

            // An empty account ID is treated as a deleted or inactive CRM account. The provider is
            // not queried and the response has no DeclarationDefaultData.
            if (request.AccountId == Guid.Empty)
            {
                Logger.Debug(x => x.Message("Received request to fetch Crm Declaration Default Data but CRM Account is deleted or inactive. Nothing to retrieve."));
                return response;
            }

            try
            {
                ICrmDeclarationDefaultData defaultData = DataProvider.GetDeclarationDefaultData(request.AccountId);
                if (defaultData != null)
                {
                    response.DeclarationDefaultData = DeclarationDefaultDataDtoMapper.ToDto(defaultData);
                }
            }
            catch (Exception ex)
            {
                // The failure is logged with the account ID, then rethrown with throw;, which
                // keeps the original stack trace.
                Logger.Error(x => x.Message("Unexpected error occurred when attempting retrieve Crm Declaration Default Data for Account Id [{0}]", request.AccountId).Exception(ex));
                throw;
            }

            return response;
        }

        /// <summary>
        /// A missing DUCR part number is logged as an empty string.
        /// </summary>
        public CreateGbDeclarationResponse CreateGbDeclaration(CreateGbDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to create GBDeclaration Data for Ducr [{0}] and DucrPart [{1}]",
                request.Declaration.DeclarationUcr,
                string.IsNullOrEmpty(request.Declaration.DeclarationUcrPartNumber) ? string.Empty : request.Declaration.DeclarationUcrPartNumber));

            // SaveGbDeclaration sets the currency to GBP and stamps the creator only when
            // CreatedBy is empty. It then validates at error level, throwing
            // FaultException<GbDeclarationValidationFault> on failure, creates the record and runs
            // AfterDeclarationSaved. The returned DTO comes from the created declaration, not from
            // the request.
            IGbDeclaration declaration = SaveGbDeclaration(GbDeclarationDtoMapper.ToDomain(request.Declaration, DomainEntitiesProvider));

            return new CreateGbDeclarationResponse { Declaration = GbDeclarationDtoMapper.ToDto(declaration) };
        }
    }
}
