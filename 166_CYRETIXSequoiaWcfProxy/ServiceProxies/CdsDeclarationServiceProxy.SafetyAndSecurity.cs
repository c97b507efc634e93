using System;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using PostSharp.Aspects;
using PostSharp.Extensibility;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class CdsDeclarationServiceProxy : ICdsDeclarationService
    {
        /// <summary>
        /// Update Data Warehouse CDS Declaration Statuses
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [ServiceLog(AttributePriority = 100663250, Inherited = true)]
        [FaultContractLog(AttributePriority = 1, Inherited = true)]
        public UpdateDataWarehouseCdsDeclarationsResponse UpdateDataWarehouseCdsDeclarations(UpdateDataWarehouseCdsDeclarationsRequest request)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets the locally stored safety and security declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [ServiceLog(AttributePriority = 100663251, Inherited = true)]
        [FaultContractLog(AttributePriority = 1, Inherited = true)]
        public GetLocallyStoredSafetyAndSecurityDeclarationResponse GetLocallyStoredSafetyAndSecurityDeclaration(GetLocallyStoredSafetyAndSecurityDeclarationRequest request)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets the locally stored safety and security declaration by movement reference number.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [ServiceLog(AttributePriority = 100663252, Inherited = true)]
        [FaultContractLog(AttributePriority = 1, Inherited = true)]
        public GetLocallyStoredSafetyAndSecurityDeclarationResponse GetLocallyStoredSafetyAndSecurityDeclarationByMovementReferenceNumber(GetLocallyStoredSafetyAndSecurityDeclarationByMovementReferenceNumberRequest request)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Saves the safety and security declaration.
        /// </summary>
        /// <param name="safetyAndSecrityDeclaration">The safety and secrity declaration.</param>
        /// <returns></returns>
        [ServiceLog(AttributePriority = 100663253, Inherited = true)]
        [FaultContractLog(AttributePriority = 1, Inherited = true)]
        public SaveSafetyAndSecurityDeclarationResultResponse SaveSafetyAndSecurityDeclaration(SaveSafetyAndSecurityDeclarationRequest safetyAndSecrityDeclaration)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets the safety and security declaration.
        /// </summary>
        /// <param name="localReferenceNumber">The local reference number.</param>
        /// <returns></returns>
        [ServiceLog(AttributePriority = 100663254, Inherited = true)]
        [FaultContractLog(AttributePriority = 1, Inherited = true)]
        public GetSafetyAndSecurityDeclarationResponse GetSafetyAndSecurityDeclaration(GetSafetyAndSecurityDeclarationRequest localReferenceNumber)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Creates the safety and security declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [ServiceLog(AttributePriority = 100663255, Inherited = true)]
        [FaultContractLog(AttributePriority = 1, Inherited = true)]
        public CreateSafetyAndSecurityDeclarationResponse CreateSafetyAndSecurityDeclaration(CreateSafetyAndSecurityDeclarationRequest request)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Updates the local safety and security declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [ServiceLog(AttributePriority = 100663256, Inherited = true)]
        [FaultContractLog(AttributePriority = 1, Inherited = true)]
        public UpdateLocalSafetyAndSecurityDeclarationResponse UpdateLocalSafetyAndSecurityDeclaration(UpdateLocalSafetyAndSecurityDeclarationRequest request)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets the safety and security declarations.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [ServiceLog(AttributePriority = 100663257, Inherited = true)]
        [FaultContractLog(AttributePriority = 1, Inherited = true)]
        public GetSafetyAndSecurityDeclarationsResponse GetSafetyAndSecurityDeclarations(GetSafetyAndSecurityDeclarationsRequest request)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets the safety and security declaration errors.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [ServiceLog(AttributePriority = 100663258, Inherited = true)]
        [FaultContractLog(AttributePriority = 1, Inherited = true)]
        public GetSafetyAndSecurityDeclarationErrorResponse GetSafetyAndSecurityDeclarationErrors(GetSafetyAndSecurityDeclarationErrorRequest request)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Deletes the safety and security declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [ServiceLog(AttributePriority = 100663259, Inherited = true)]
        [FaultContractLog(AttributePriority = 1, Inherited = true)]
        public DeleteSafetyAndSecurityDeclarationResponse DeleteSafetyAndSecurityDeclaration(DeleteSafetyAndSecurityDeclarationRequest request)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Amends the safety and security declaration.
        /// </summary>
        /// <param name="safetyAndSecrityDeclaration">The safety and secrity declaration.</param>
        /// <returns></returns>
        [ServiceLog(AttributePriority = 100663260, Inherited = true)]
        [FaultContractLog(AttributePriority = 1, Inherited = true)]
        public AmendSafetyAndSecurityDeclarationResultResponse AmendSafetyAndSecurityDeclaration(AmendSafetyAndSecurityDeclarationRequest safetyAndSecrityDeclaration)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets the get safety and security find page.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [ServiceLog(AttributePriority = 100663261, Inherited = true)]
        [FaultContractLog(AttributePriority = 1, Inherited = true)]
        public GetSafetyAndSecurityFindPageResponse GetFindSafetyAndSecurityPage(GetSafetyAndSecurityFindPageRequest request)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets the safety and security declarations not linked to job.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [ServiceLog(AttributePriority = 100663262, Inherited = true)]
        [FaultContractLog(AttributePriority = 1, Inherited = true)]
        public GetSafetyAndSecurityDeclarationsNotLinkedToJobResponse GetSafetyAndSecurityDeclarationsNotLinkedToJob(GetSafetyAndSecurityDeclarationsNotLinkedToJobRequest request)
        {
            throw new NotSupportedException();
        }
    }
}
