/*
 * Hosts the Safety and Security and offline export (OLE) find-page operations, a domain validation
 * helper and the save path for CDS offline export associated declarations. Safety and Security
 * pages come from the Helios gateway as JSON text. They are deserialized, and each status code is
 * turned into a description through the lookup service. OLE pages are read from the data provider.
 * Saving checks the request and then prepares the declaration's status, identifiers, row version
 * and audit fields. It writes to the Helios gateway first and the local data store second, then
 * handles job completion and job link publishing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Security;
using System.ServiceModel;
using System.Transactions;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Helios.Query;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using Newtonsoft.Json;
using CdsDataContracts = CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CdsMappers = CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.CdsDeclarationService.Model.HeliosContracts;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    // the class attributes stand once, in CdsDeclarationService.cs
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        /// <summary>
        /// Runs commit-type validation up to the Error level and returns only the message text of
        /// each result, in the order the entity yields them; an empty list means no errors were
        /// found.
        /// </summary>
        private IList<string> ValidateDomainObject<T>(T objectToValidate) where T : ISequoiaEntity
        {
            IList<string> validationErrorMessages = new List<string>();

            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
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
            // A page size of zero is treated as not configured: the method logs an error and
            // returns an empty response without calling the gateway.
            var pageSize = Properties.Settings.Default.FindSafetyAndSecurityPageSize;
            if (pageSize == 0)
            {
                Logger.Error(x => x.Message("Unable to call Helios Gateway service GetFindSafetyAndSecurityPage, Pagesize not specified"));
                return new CdsDataContracts.SafetyAndSecurity.GetSafetyAndSecurityFindPageResponse();
            }

            try
            {
                var serviceQuery = request.Query.ToDomain().ToHeliosQuery();
                // The gateway returns the page as a raw JSON string, not as typed objects.
                var safetAndSecurityPageResult =  HeliosGatewayServiceClient.GetFindSafetyAndSecurtyPage(serviceQuery, request.NextPageToken, pageSize);

                // A null or empty body yields a response whose fields all keep their defaults.
                if (string.IsNullOrEmpty(safetAndSecurityPageResult))
                {
                    Logger.Debug(x => x.Message("Empty Response received from Helios Gateway service GetFindSafetyAndSecurityPage"));
                    return new CdsDataContracts.SafetyAndSecurity.GetSafetyAndSecurityFindPageResponse();
                }

                // With Local handling, date values that carry a UTC marker or an offset are
                // converted to the server's local time during parsing, so the UtcFields below
                // reach the DTOs as local times.
                var settings = new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                };

                var findSafetyAndSecurities = JsonConvert.DeserializeObject<FindSafetyAndSecurityResponse>(safetAndSecurityPageResult, settings);
                // GetStatusFromLookup runs once per row, so a page of N results makes up to N
                // lookup calls.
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

                // The gateway sends the next page token as a string. It is parsed into a Guid, and
                // an empty token becomes null; a malformed token makes Guid.Parse throw, and that
                // error is logged and rethrown below.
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

                // A bare throw rethrows the original exception with its stack trace intact after
                // it has been logged.
                throw;
            }
        }

        /// <summary>
        /// Returns null without any lookup when there is no status code, and null when the lookup
        /// finds no entry for the code.
        /// </summary>
        private string GetStatusFromLookup(int? statusCode)
        {
            if (!statusCode.HasValue)
            {
                return null;
            }
            var statusLookup = m_LookupService.GetSingleLookup<ISafetyAndSecurityDeclarationStatusLookup>($"Code = {statusCode}");
            return statusLookup?.Description;
        }

        // GetSafetyAndSecurityDeclarationsNotLinkedToJob: duplicate of the copy in CdsDeclarationService.FindDeclarations.cs (this one is another version), which builds

        [OperationBehavior(TransactionScopeRequired = false)]
        [RetryOnDeadlockAspect(MaxRetryAttempts = 2)]
        public CdsDataContracts.GetCdsOleDeclarationFindPageResponse GetFindCdsOleDeclaration(CdsDataContracts.GetCdsOleDeclarationFindPageRequest request)
        {
            // the data provider pages by token, as FindDeclarations does: the next page starts after the last record of this one
            var result = m_DataProvider.FindCdsOleDeclarations(request.Query.ToDomain(), request.NextPageToken);
            // A null result or null record list becomes an empty list, so the mapping below always
            // has something to enumerate.
            var records = result?.RecordsMatchingFindRequest ?? new List<CYRETIX.Sequoia.DataProvider.Contracts.Model.IGetFindCdsOleDeclarationData>();

            // IsLastPage is true when the provider returned nothing, when the page is empty, or
            // when the provider marks it as last. NextPageToken is the last record's id, or null
            // for an empty page. TotalNumberOfRecords counts only this page's records.
            return new CdsDataContracts.GetCdsOleDeclarationFindPageResponse
            {
                FindResults = records.Select(x => new CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.CdsOleDeclarationFindResultDto
                {
                    DeclarationId = x.CdsOfflineExportDeclarationId,
                    JobId = x.JobHeaderId,
                    JobReferenceNumber = x.JobReference,
                    Status = x.DeclarationStatus,
                    MovementReferenceNumber = x.MovementReferenceNumber,
                    UniqueConsignmentReference = x.UniqueConsignmentReference,
                    ImportClearanceStatus = x.ImportClearanceStatus,
                    CreatedOn = x.CreatedOn,
                    ModifiedOn = x.ModifiedOn
                }).ToList(),
                TotalNumberOfRecords = records.Count,
                IsLastPage = result == null || records.Count == 0 || result.IsLastPage,
                NextPageToken = records.LastOrDefault()?.CdsOfflineExportDeclarationId
            };
        }

        // FindDeclarations: duplicate of the copy in CdsDeclarationService.FindDeclarations.cs (this one is another version), which builds

        // GenerateSafetyAndSecurityReport: duplicate of the copy in CdsDeclarationService.DeclarationSummaries.cs (this one is another version), which builds

        // QueryDeclarationSummaries: duplicate of the copy in CdsDeclarationService.DeclarationSummaries.cs (this one is another version), which builds

        // GetCdsOfflineExportAssociatedDeclaration: duplicate of the copy in CdsDeclarationService.DeclarationSummaries.cs (this one is another version), which builds

        public CdsDataContracts.SaveCdsOfflineExportAssociatedDeclarationResponse SaveCdsOfflineExportAssociatedDeclaration(CdsDataContracts.SaveCdsOfflineExportAssociatedDeclarationRequest request)
        {
            // A missing declaration, an empty movement reference number or no associated offline
            // export id each stop the call here, before anything is changed or written.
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

            // The status is taken from the associated OLE declaration before the identifiers,
            // creator, badge and local reference are set in the next step.
            SetDeclarationStatusFromAssociatedOleDeclaration(declarationToSave);

            SetDeclarationIdCreatedOnCreatedByBadgeAndLocalReferenceOnDeclaration(declarationToSave);

            // A declaration whose Id is Guid.Empty leaves the row version null. Otherwise the
            // stored version is read and the next one is assigned; for example, a stored version
            // of 3 saves as 4.
            int? currentRowVersionOfDeclaration = null;
            if (declarationToSave.Id != Guid.Empty)
            {
                currentRowVersionOfDeclaration = m_DataProvider.GetRowVersionOfDeclaration(declarationToSave.Id);
                declarationToSave.RowVersion = currentRowVersionOfDeclaration.Value + 1;
            }

            // The possibly null current row version is passed along, so this step receives the
            // same new-or-existing distinction made above.
            SetCreatedAndModifiedDetailsOnDeclaration(currentRowVersionOfDeclaration, declarationToSave);

            // The gateway is called before the local save, so an exception from the gateway means
            // the local store is not written.
            CallHeliosGatewayToUpsertCdsOfflineExportAssociatedDeclaration(declarationToSave);
            m_DataProvider.SaveDeclaration(declarationToSave.ToData());

            // Job completion and link publishing are keyed by the associated offline export
            // declaration's id, not by the saved declaration's own id.
            SetJobCompletionAndPublishJobLinksUpdateForCdsOfflineAssociatedDeclaration(
                declarationToSave.AssociatedOfflineExportDeclarationId.Value);

            return new CdsDataContracts.SaveCdsOfflineExportAssociatedDeclarationResponse();
        }
    }
}
