using CYRETIX.Common.Abstractions.Validation;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Client.Service.Contracts.AddressTidy;
using CYRETIX.Sequoia.Client.Service.Contracts.Supporting.DataContracts.AddressTidy;
using CYRETIX.Sequoia.Common.Domain.Entities.Client.Administration.Role;
using CYRETIX.Sequoia.Common.Domain.Entities.Client.Administration.User;
using CYRETIX.Sequoia.Common.Domain.Entities.Client.Client;
using CYRETIX.Sequoia.Common.Domain.Entities.Client.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Client.FastForm;
using CYRETIX.Sequoia.Common.Domain.Entities.Common.AddressDatabase;
using CYRETIX.Sequoia.Common.Domain.Entities.Common.Alerts;
using CYRETIX.Sequoia.Common.Domain.Entities.Common.Currency;
using CYRETIX.Sequoia.Common.Domain.Entities.Common.Delegation;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration.Matching;
using CYRETIX.Sequoia.Common.Domain.Entities.Documents.CorrespondenceTemplate;
using CYRETIX.Sequoia.Common.Domain.Entities.Server.Administration.Databases;
using CYRETIX.Sequoia.Common.Domain.Entities.Server.Alerts.Import;
using CYRETIX.Sequoia.Common.Domain.Entities.Server.Data;
using CYRETIX.Sequoia.Common.Domain.Entities.Server.Delegation;
using CYRETIX.Sequoia.Common.Domain.Entities.Server.Documents.Seam;
using CYRETIX.Sequoia.Common.Domain.Entities.Server.Print;
using CYRETIX.Sequoia.Common.Domain.Identity;
using CYRETIX.Sequoia.Common.Domain.Linkage;
using CYRETIX.Sequoia.Common.Domain.SealingMethod;
using CYRETIX.Sequoia.Common.Domain.SealingMethodAssociationRule;
using CYRETIX.Sequoia.Common.Domain.SealNumberRange;
using CYRETIX.Sequoia.Common.Domain.Search;
using CYRETIX.Sequoia.Common.Domain.Search.Header;
using CYRETIX.Sequoia.Common.Domain.Supporting.ContraventionCode;
using CYRETIX.Sequoia.Common.Domain.Supporting.Country;
using CYRETIX.Sequoia.Common.Domain.Supporting.Port;
using CYRETIX.Sequoia.Common.Domain.Wizard;
using CYRETIX.Sequoia.DataProvider.Contracts.DataContracts.RegionalParameter;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.ServiceStack;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.AdministrationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.AdministrationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CorrespondenceService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Enums;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ManifestService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ManifestService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ManifestService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ServiceRecord.Dto;
using CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl;
using EA.EADMS.Common.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using PostSharp.Patterns.Diagnostics;
using CYRETIX.Sequoia.Service.Contracts.DataContracts;
using PersonAddressDto = CYRETIX.Sequoia.Service.Contracts.AdministrationService.Dto.PersonAddressDto;
using CYRETIX.Sequoia.Service.Contracts.SupportingDataService.Dto;
using CYRETIX.Sequoia.Common.Domain.StaticData.FastFormMidTable;
using CYRETIX.Sequoia.Common.DataCopy;
using CYRETIX.Common.Abstractions.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using Mf.Common.NET.ExceptionManagement;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration.Search;
using CYRETIX.Sequoia.Common.Domain.StaticData.Search;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers.Search;

namespace CYRETIX.Sequoia.DeclarationService
{
    public partial class DeclarationService : Service.Contracts.DeclarationService.ServiceContracts.IDeclarationService
    {
        public GetDeclarationConfigurationResponse GetDeclarationConfiguration(GetDeclarationConfigurationRequest request)
        {
            var response = new GetDeclarationConfigurationResponse();

            Logger.Debug(x => x.Message("Received request to get DeclarationConfiguration"));

            Logger.Debug("Invoking Declaration data provider to get DeclarationConfiguration");
            IDeclarationConfiguration configuration = DataProvider.GetDeclarationConfiguration();

            response.DeclarationConfiguration = DeclarationConfigurationDtoMapper.ToDto(configuration);
            return response;
        }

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

            ICfspReportingPeriod reportingPeriod = DataProvider.GetCfspReportingPeriod(request.ReportingPeriod);
            IFsdDeclarationSummary fsdSummary = DataProvider.GetFinalSupplementaryDeclarationSummary(request.AuthorisedTraderId, reportingPeriod.StartDate, reportingPeriod.EndDate, request.BranchReference);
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
            cfspService.LinkFsdToDeclarations(
                request.FsdDeclarationId,
                request.UnreportedCfspDeclarationSummaryList.Select(x => UnreportedCfspDeclarationSummaryDtoMapper.ToDomain(x, DomainEntitiesProvider)).ToList(),
                LicenseChecker);
            return new LinkFsdToReportedDeclarationsResponse();
        }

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

        public UpdateCfspOrphanedSupplementarySummaryResponse UpdateCfspOrphanedSupplementarySummary(UpdateCfspOrphanedSupplementarySummaryRequest request)
        {
            var cfspService = new CfspDeclarationServiceImpl(m_LookupService, m_ServiceClientFactory, DomainEntitiesProvider, DataProvider);
            cfspService.UpdateCfspOrphanedSupplementarySummary(CfspOrphanedSupplementarySummaryDtoMapper.ToDomain(request.CfspSupplementarySummaryToUpdate, DomainEntitiesProvider));
            return new UpdateCfspOrphanedSupplementarySummaryResponse();
        }

        public AfterDeclarationSavedResponse AfterDeclarationSaved(AfterDeclarationSavedRequest request)
        {
            var cfspService = new CfspDeclarationServiceImpl(m_LookupService, m_ServiceClientFactory, DomainEntitiesProvider, DataProvider);
            cfspService.GenerateCfspSummary(request.DeclarationId, LicenseChecker);

            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            var warehousingService = new WarehousingDeclarationServiceImpl();
            warehousingService.MaintainWarehousingDeclaration(request.DeclarationId, DataProvider, DomainEntitiesProvider, m_LookupServerService, credential);

            return new AfterDeclarationSavedResponse();
        }

        public GetDeclarationDefaultDataResponse GetDeclarationDefaultData(GetDeclarationDefaultDataRequest request)
        {
            var response = new GetDeclarationDefaultDataResponse();

            Logger.Debug(x => x.Message("Received request to fetch Crm Declaration Default Data for Account Id [{0}]", request.AccountId));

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
                Logger.Error(x => x.Message("Unexpected error occurred when attempting retrieve Crm Declaration Default Data for Account Id [{0}]", request.AccountId).Exception(ex));
                throw;
            }

            return response;
        }

        public CreateGbDeclarationResponse CreateGbDeclaration(CreateGbDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to create GBDeclaration Data for Ducr [{0}] and DucrPart [{1}]",
                request.Declaration.DeclarationUcr,
                string.IsNullOrEmpty(request.Declaration.DeclarationUcrPartNumber) ? string.Empty : request.Declaration.DeclarationUcrPartNumber));

            IGbDeclaration declaration = SaveGbDeclaration(GbDeclarationDtoMapper.ToDomain(request.Declaration, DomainEntitiesProvider));

            return new CreateGbDeclarationResponse { Declaration = GbDeclarationDtoMapper.ToDto(declaration) };
        }
    }
}
