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
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Common.PerformanceCounters;

namespace CYRETIX.Sequoia.DeclarationService
{
    public partial class DeclarationService : IDeclarationService
    {
        #region Public interfaces

        // GetDeclarationsForFsd: another version of the copy in DeclarationService.CfspAndFsd.cs, which builds

        // GetFsdDeclaration: another version of the copy in DeclarationService.CfspAndFsd.cs, which builds

        // LinkFsdToReportedDeclarations: another version of the copy in DeclarationService.CfspAndFsd.cs, which builds

        // GetCfspOrphanedSupplementarySummary: another version of the copy in DeclarationService.CfspAndFsd.cs, which builds

        // UpdateCfspOrphanedSupplementarySummary: another version of the copy in DeclarationService.CfspAndFsd.cs, which builds

        // AfterDeclarationSaved: another version of the copy in DeclarationService.CfspAndFsd.cs, which builds

        // DoAfterDeclarationSaved: another version of the copy in DeclarationService.CfspAndFsd.cs, which builds

        // GetDeclarationDefaultData: another version of the copy in DeclarationService.CfspAndFsd.cs, which builds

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

        // CreateGbDeclaration: another version of the copy in DeclarationService.CfspAndFsd.cs, which builds

        /// <summary>
        /// Creates and Sends the Gb Declaration to Customs
        /// </summary>
        /// <param name="request">The Create and Send Gb Declaration Request</param>
        /// <returns>The response data filled up with Id</returns>

        // CreateAndSendGbDeclaration: another version of the copy in DeclarationService.svc.cs, which builds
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
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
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
