using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Security;
using System.ServiceModel;
using System.Transactions;
using CYRETIX.Common.ExceptionHandling.Exceptions;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Client.Service.Contracts.Declarations;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.CdsDeclarationService.ApplicationServices;
using CYRETIX.Sequoia.CdsDeclarationService.ExceptionHandling.Exceptions;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.CdsDeclarationService.Processors.Declaration;
using CYRETIX.Sequoia.CdsDeclarationService.Processors.Declaration.Notifications;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.AopPatterns.CacheManagement;
using CYRETIX.Sequoia.Common.AopPatterns.TransactionScopeManagement;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Helios.Commands;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Helios.Query;
using CYRETIX.Sequoia.Common.Domain.DoubleEntry;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.ExceptionHandling.Exceptions;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.Commands.Cds;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.FaultHandling.Exceptions;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Declarations.Dto;
using CYRETIX.Sequoia.Service.Contracts.Job.Dto;
using CYRETIX.Sequoia.Service.Contracts.Lookup.Dto;
using Newtonsoft.Json;
using CdsDataContracts = CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using DeclarationProcessor = CYRETIX.Sequoia.CdsDeclarationService.Processors.Declaration.DeclarationProcessor;
using CdsMappers = CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.CdsDeclarationService.Model.HeliosContracts;
using CYRETIX.Sequoia.Service.Contracts.Job.Dto.Summary;
using DeclarationDataModel = CYRETIX.Sequoia.CdsDeclarationService.Model.DeclarationData;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        private IList<string> ValidateDomainObject<T>(T objectToValidate) where T : ISequoiaEntity
        {
            IList<string> validationErrorMessages = new List<string>();

            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.UserInput,
                ValidationMode = ValidationMode.HardValidation,
                ValidationType = ValidationType.SequoiaEntity
            };

            var validationErrors = objectToValidate.Validate(validationContext).ToList();

            foreach (var validationError in validationErrors)
            {
                validationErrorMessages.Add(validationError.ErrorMessage);
            }

            return validationErrorMessages;
        }

        public CdsDataContracts.SafetyAndSecurity.GetSafetyAndSecurityFindPageResponse
        GetFindSafetyAndSecurityPage(CdsDataContracts.SafetyAndSecurity.GetSafetyAndSecurityFindPageRequest request)
        {
            var pageSize = Properties.Settings.Default.FindSafetyAndSecurityPageSize;
            if (pageSize == 0)
            {
                Logger.Error(x => x.Message("Unable to call Helios Gateway service GetFindSafetyAndSecurityPage, Pagesize not specified"));
                return new CdsDataContracts.SafetyAndSecurity.GetSafetyAndSecurityFindPageResponse();
            }

            try
            {
                var serviceQuery = request.Query.ToDomain().ToHeliosQuery();
                var safetAndSecurityPageResult =  HeliosGatewayServiceClient.GetFindSafetyAndSecurtyPage(serviceQuery, request.NextPageToken, pageSize);

                if (string.IsNullOrEmpty(safetAndSecurityPageResult))
                {
                    Logger.Debug(x => x.Message("Empty Response received from Helios Gateway service GetFindSafetyAndSecurityPage"));
                    return new CdsDataContracts.SafetyAndSecurity.GetSafetyAndSecurityFindPageResponse();
                }

                var settings = new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                };

                var findSafetyAndSecurities = JsonConvert.DeserializeObject<FindSafetyAndSecurityResponse>(safetAndSecurityPageResult, settings);
                var safetyAndSecurityDeclarationFindResults = findSafetyAndSecurities.PagedResults.Select(pagedResult => new SafetyAndSecurityDeclarationFindResultDto
                {
                    MovementReferenceNumber = pagedResult.MovementReferenceNumber,
                    LocalReferenceNumber = pagedResult.LocalReferenceNumber,
                    TraderReference = pagedResult.TraderReference,
                    Status = GetStatusFromLookup(pagedResult.StatusCode),
                    StatusDate = pagedResult.StatusDateTimeUtc,
                    CreatedBy = pagedResult.CreatedBy,
                    CreatedOn = pagedResult.CreatedOnUtc,
                    ModifiedBy = pagedResult.ModifiedBy,
                    ModifiedOn = pagedResult.ModifiedOnUtc
                }).ToList();

                var response = new CdsDataContracts.SafetyAndSecurity.GetSafetyAndSecurityFindPageResponse
                {
                    FindResults = safetyAndSecurityDeclarationFindResults,
                    TotalNumberOfRecords = findSafetyAndSecurities.TotalNumberOfRecords,
                    NextPageToken = !string.IsNullOrEmpty(findSafetyAndSecurities.NextPageToken) ? Guid.Parse(findSafetyAndSecurities.NextPageToken) : (Guid?)null,
                    IsLastPage = findSafetyAndSecurities.IsLastPage
                };

                return response;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when while invoking GetFindSafetyAndSecurityPage on the HeliosGatewayServiceClient. See error logs")
                    .Exception(ex));

                throw;
            }
        }

        private string GetStatusFromLookup(int? statusCode)
        {
            if (!statusCode.HasValue)
            {
                return null;
            }
            var statusLookup = m_LookupService.GetSingleLookup<ISafetyAndSecurityDeclarationStatusLookup>($"Code = {statusCode}");
            return statusLookup?.Description;
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        [RetryOnDeadlockAspect(MaxRetryAttempts = 2)]
        public CdsDataContracts.SafetyAndSecurity.GetSafetyAndSecurityDeclarationsNotLinkedToJobResponse GetSafetyAndSecurityDeclarationsNotLinkedToJob(CdsDataContracts.SafetyAndSecurity.GetSafetyAndSecurityDeclarationsNotLinkedToJobRequest request)
        {
            var result = m_DataProvider.GetSafetyAndSecurityDeclarationNotLinkedToJob(request.RoleCodes, request.CustomsOfficeAutomatedExportSystemCodes, request.CurrentPageIndex, request.PageSize);

            return new CdsDataContracts.SafetyAndSecurity.GetSafetyAndSecurityDeclarationsNotLinkedToJobResponse
            {
                SafetyAndSecurityDeclarationsNotLinkedToJob = result.SafetyAndSecurityDeclarationsNotLinkedToJob,
                PaginationDetails = result.PaginationDetails.ToDto()
            };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        [RetryOnDeadlockAspect(MaxRetryAttempts = 2)]
        public CdsDataContracts.GetCdsOleDeclarationFindPageResponse GetFindCdsOleDeclaration(CdsDataContracts.GetCdsOleDeclarationFindPageRequest request)
        {
            var result = m_DataProvider.GetFindCdsOleDeclaration(request.Query.ToDomain(), request.AmendIsReadyOnlyPageSize, request.AmendablePageSize, request.PageSize);

            return new CdsDataContracts.GetCdsOleDeclarationFindPageResponse
            {
                DeclarationDetailFindResults = result.DeclarationDetails,
                PaginationDetails = result.PaginationDetails.ToDto()
            };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        [RetryOnDeadlockAspect(MaxRetryAttempts = 2)]
        public CdsDataContracts.FindDeclarationsResponse FindDeclarations(CdsDataContracts.FindDeclarationsRequest request)
        {
            var requestedPageSize = request.PageSize;
            if (requestedPageSize <= 0)
                requestedPageSize = Properties.Settings.Default.DefaultFindPageSize;

            // Get job IDs for jobs that match the query
            var query = request.Query.ToDomain();
            var (jobIds, paginationDetails) = m_DataProvider.FindDeclarations(query, requestedPageSize);

            // Get a summary of each job that has been found
            var jobSummaryDtos = m_DataProvider.GetJobSummariesBulk(jobIds);

            var response = new CdsDataContracts.FindDeclarationsResponse
            {
                Jobs = jobSummaryDtos,
                PaginationDetails = paginationDetails.ToDto()
            };

            return response;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        [RetryOnDeadlockAspect(MaxRetryAttempts = 2)]
        public CdsDataContracts.GenerateSafetyAndSecurityReportResponse GenerateSafetyAndSecurityReport(CdsDataContracts.GenerateSafetyAndSecurityReportRequest request)
        {
            return new CdsDataContracts.GenerateSafetyAndSecurityReportResponse();
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public QueryDeclarationSummariesResponse QueryDeclarationSummaries(QueryDeclarationSummariesRequest request)
        {
            return new QueryDeclarationSummariesResponse();
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        [RetryOnDeadlockAspect(MaxRetryAttempts = 2)]
        public CdsDataContracts.GetCdsOfflineExportAssociatedDeclarationResponse GetCdsOfflineExportAssociatedDeclaration(CdsDataContracts.GetCdsOfflineExportAssociatedDeclarationRequest request)
        {
            return new CdsDataContracts.GetCdsOfflineExportAssociatedDeclarationResponse();
        }

        public CdsDataContracts.SaveCdsOfflineExportAssociatedDeclarationResponse SaveCdsOfflineExportAssociatedDeclaration(CdsDataContracts.SaveCdsOfflineExportAssociatedDeclarationRequest request)
        {
            if (request.AssociatedCdsDeclaration == null ||
                string.IsNullOrEmpty(request.AssociatedCdsDeclaration.MovementReferenceNumber) ||
                !request.AssociatedCdsDeclaration.AssociatedOfflineExportDeclarationId.HasValue)
            {
                Logger.Error(x => x.Message($"Request to Save  CDS Offline Export Associated declaration is missing vital information, nothing to do."));
                throw new InvalidOperationException($"Request to Save CDS Offline Export Associated declaration is missing vital information");
            }

            var declarationToSave = request.AssociatedCdsDeclaration.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(
                $"Processing request to save CDS Offline Export Associated declaration with MRN: [{declarationToSave.MovementReferenceNumber}]"));

            SetDeclarationStatusFromAssociatedOleDeclaration(declarationToSave);

            SetDeclarationIdCreatedOnCreatedByBadgeAndLocalReferenceOnDeclaration(declarationToSave);

            int? currentRowVersionOfDeclaration = null;
            if (declarationToSave.Id != Guid.Empty)
            {
                currentRowVersionOfDeclaration = m_DataProvider.GetRowVersionOfDeclaration(declarationToSave.Id);
                declarationToSave.RowVersion = currentRowVersionOfDeclaration.Value + 1;
            }

            SetCreatedAndModifiedDetailsOnDeclaration(currentRowVersionOfDeclaration, declarationToSave);

            CallHeliosGatewayToUpsertCdsOfflineExportAssociatedDeclaration(declarationToSave);
            m_DataProvider.SaveDeclaration(declarationToSave.ToData());

            SetJobCompletionAndPublishJobLinksUpdateForCdsOfflineAssociatedDeclaration(
                declarationToSave.AssociatedOfflineExportDeclarationId.Value);

            return new CdsDataContracts.SaveCdsOfflineExportAssociatedDeclarationResponse();
        }
    }
}
