using System;
using System.Linq;
using System.ServiceModel;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Reconciliation;
using CYRETIX.Sequoia.Common.Domain.Security;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Audit.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.FingerPrint.DataContracts;
using CYRETIX.Sequoia.Service.ServerClient.ServiceCaller;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.DataProvider.Contracts.Audit;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Common.PerformanceCounters;

namespace CYRETIX.Sequoia.DeclarationService
{
    public partial class DeclarationService : IDeclarationService
    {
        #region Public interfaces

        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = true)]
        [AuditHook(typeof (UpdateFingerprintsStep), typeof (UpdateLedgerEntryStep))]
        public GetDeclarationsForFsdResponse GetDeclarationsForFsd(GetDeclarationsForFsdRequest request)
        {
            var service = new GetDeclarationsForFsdServiceImpl(m_LookupServerService);
            return service.GetDeclarationsForFsd(request);
        }

        [System.ServiceModel.OperationBehavior(TransactionScopeRequired = true)]
        [AuditHook(typeof(UpdateFingerprintsStep), typeof(UpdateLedgerEntryStep))]
        public GetFsdDeclarationResponse GetFsdDeclaration(GetFsdDeclarationRequest request)
        {
            GetFsdDeclarationResponse response = new GetFsdDeclarationResponse();

            var getFsdDeclarationServiceImpl = new GetFsdDeclarationServiceImpl(m_LookupServerService);
            response.FsdDeclaration = getFsdDeclarationServiceImpl.GetFsdDeclarationResponse(request.FsdDeclarationId);

            return response;
        }

        [AuditHook(typeof(UpdateFingerprintsStep), typeof(UpdateLedgerEntryStep))]
        [OperationBehavior(TransactionScopeRequired = true)]
        public LinkFsdToReportedDeclarationsResponse LinkFsdToReportedDeclarations(LinkFsdToReportedDeclarationsRequest request)
        {
            var response = new LinkFsdToReportedDeclarationsResponse();
            var linkFsdToReportedDeclarationsServiceImpl = new LinkFsdToReportedDeclarationsServiceImpl(m_LookupServerService);

            response.added = linkFsdToReportedDeclarationsServiceImpl.LinkFsdToReportedDeclarations(request.FsdDeclarationId, request.DeclarationsToLink);
            return response;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        [AuditHook(typeof(UpdateFingerprintsStep), typeof(UpdateLedgerEntryStep))]
        public GetCfspOrphanedSupplementarySummaryResponse GetCfspOrphanedSupplementarySummary(
            GetCfspOrphanedSupplementarySummaryRequest request)
        {
            var response = new GetCfspOrphanedSupplementarySummaryResponse();
            response.OrphanedSuppModel = GetCfspOrphanedSupplementarySummaryServiceImpl.GetCfspOrphanedSupplementarySummary(request.DucrParts);
            return response;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        [AuditHook(typeof(UpdateFingerprintsStep), typeof(UpdateLedgerEntryStep))]
        public UpdateCfspOrphanedSupplementarySummaryResponse UpdateCfspOrphanedSupplementarySummary(UpdateCfspOrphanedSupplementarySummaryRequest request)
        {
            var response = new UpdateCfspOrphanedSupplementarySummaryResponse();
            UpdateOrphanedCfsp.UpdateCfspOrphanedSupplementarySummaryServiceImpl(request.OrphanedSuppModel);
            return response;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public AfterDeclarationSavedResponse AfterDeclarationSaved(AfterDeclarationSavedRequest request)
        {
            return DoAfterDeclarationSaved(request);
        }

        private AfterDeclarationSavedResponse DoAfterDeclarationSaved(AfterDeclarationSavedRequest request)
        {
            var response = new AfterDeclarationSavedResponse();

            var notifyBillInterface = new AfterDeclarationSavedHandler(m_LookupServerService);
            notifyBillInterface.CheckRecordForBillInterface(request.DeclarationId);

            return response;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        [SequoiaPerformanceCounters]
        public GetDeclarationDefaultDataResponse GetDeclarationDefaultData(GetDeclarationDefaultDataRequest request)
        {
            var impl = new GetDeclarationDefaultDataImpl(m_LookupServerService);
            return impl.GetDeclarationDefaultData(request);
        }

        #endregion

        #region Gb Public interfaces

        [SequoiaPerformanceCounters]
        public GetGbDeclarationResponse GetGbDeclaration(GetGbDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to fetch GBDeclaration Data for Ducr [{0}] and DucrPart [{1}]",
                    request.Ducr, string.IsNullOrEmpty(request.DucrPart) ? string.Empty : request.DucrPart));

            GetGbDeclarationResponse response = new GetGbDeclarationResponse();
            IGbDeclarationData GbDeclarationData = DataProvider.GetGbDeclaration(request.Ducr, request.DucrPart);
            if (GbDeclarationData != null)
            {
                var getGbDeclarationServiceImpl = new GetGbDeclarationServiceImpl(m_LookupServerService);
                response.Declaration = getGbDeclarationServiceImpl.GetGbDeclarationDtoFromGbDeclarationData(GbDeclarationData);
            }

            return response;
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        [AuditHook(typeof(UpdateFingerprintsStep), typeof(UpdateLedgerEntryStep))]
        [SupportWildCardCaller(WildCardCaller.AuditWildCardCaller)]
        public CreateGbDeclarationResponse CreateGbDeclaration(CreateGbDeclarationRequest request)
        {
            var responseData = new CreateGbDeclarationResponse();
            ValidateGbDeclaration(request.GbDeclaration);
            var savedDeclaration = SaveGbDeclaration(request.GbDeclaration);
            if (savedDeclaration != null)
            {
                responseData.Id = savedDeclaration.Id;
            }

            return responseData;
        }

        /// <summary>
        /// Creates and Sends the Gb Declaration to Customs
        /// </summary>
        /// <param name="request">The Create and Send Gb Declaration Request</param>
        /// <returns>The response data filled up with Id</returns>

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        [AuditHook(typeof(UpdateFingerprintsStep), typeof(UpdateLedgerEntryStep))]
        [SupportWildCardCaller(WildCardCaller.AuditWildCardCaller)]
        public CreateAndSendGbDeclarationResponse CreateAndSendGbDeclaration(CreateAndSendGbDeclarationRequest request)
        {
            var responseData = new CreateAndSendGbDeclarationResponse();
            ValidateGbDeclaration(request.GbDeclaration);
            var savedDeclaration = SaveGbDeclaration(request.GbDeclaration);
            if (savedDeclaration != null)
            {
                responseData.Id = savedDeclaration.Id;
            }

            return responseData;
        }
        #endregion

        #region Private Helper methods
        
        private IGbDeclaration SaveGbDeclaration(IGbDeclaration gbDeclarationToCreate)
        {
            gbDeclarationToCreate.DeclarationCurrency = m_LookupServerService.GetCurrencyByCode("GBP");
            var requestCredentials = GetCredentialFromOperationContext(OperationContext.Current);

            var utcNow = DateTime.Now;

            if (gbDeclarationToCreate.CreatedBy == Guid.Empty)
            {
                gbDeclarationToCreate.CreatedBy = requestCredentials.UserId;
                gbDeclarationToCreate.CreatedOn = utcNow;
            }

            ValidateGbDeclaration(gbDeclarationToCreate);

            gbDeclarationToCreate.ModifiedBy = requestCredentials.UserId;
            gbDeclarationToCreate.ModifiedOn = utcNow;

            var createdDeclaration = DataProvider.CreateGbDeclaration(gbDeclarationToCreate);

            AfterDeclarationSaved(new AfterDeclarationSavedRequest { DeclarationId = createdDeclaration.Id });

            return createdDeclaration;
        }

        private void ValidateGbDeclaration(IGbDeclaration gbDeclaration)
        {
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Create,
                ValidationMode = ValidationMode.BranchSpecific,
                ValidationType = ValidationType.Declaration
            };

            var validationErrors = gbDeclaration.Validate(validationContext).ToArray();

            if (validationErrors.Any()) // this means there are validation errors
            {
                var fault = new GbDeclarationValidationFault();

                foreach (var validationError in validationErrors)
                {
                    Logger.Debug(x => x.Message("ValidationError value: [{0}]", validationError.ErrorMessage));
                    fault.ValidationErrors.Add(validationError.ErrorMessage);
                }

                throw new FaultException<GbDeclarationValidationFault>(fault, new FaultReason("GbDeclaration failed validation"));
            }
        }

        #endregion
    }
}
