#region Using Directives

using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System.ServiceModel;

#endregion

namespace CYRETIX.Sequoia.EntityLinkingService
{
    /// <summary>
    /// Entity Linking Service
    /// </summary>
    public partial class EntityLinkingService : IEntityLinkingService
    {
        /// <summary>
        /// Gets the offline export CDS declarations linked to job.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetOfflineExportCdsDeclarationsLinkedToJobResponse GetOfflineExportCdsDeclarationsLinkedToJob(GetOfflineExportCdsDeclarationsLinkedToJobRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get offline CDS declarations linked to job id [{0}]", request.JobIdentifier.EntityId));

            var declarationIdentifiers = m_DataProvider.GetOfflineExportCdsDeclarationsLinkedToJob(request.JobIdentifier.EntityId);
            if (declarationIdentifiers != null && declarationIdentifiers.Any())
            {
                return new GetOfflineExportCdsDeclarationsLinkedToJobResponse
                {
                    DeclarationIdentifiers = declarationIdentifiers.Select(x => EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineExportDeclaration>(x))).ToList()
                };
            }

            Logger.Debug(x => x.Message("No matching offline CDS declaration IDs linked to job Id [{0}]", request.JobIdentifier.EntityId));

            return new GetOfflineExportCdsDeclarationsLinkedToJobResponse();
        }

        /// <summary>
        /// Gets the safety and security declaration linked to cds declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetSafetyAndSecurityDeclarationLinkedToCdsDeclarationResponse GetSafetyAndSecurityDeclarationLinkedToCdsDeclaration(GetSafetyAndSecurityDeclarationLinkedToCdsDeclarationRequest request)
        {
            var cdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain<ICdsDeclaration>(request.CdsDeclarationIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to GetSafetyAndSecurityDeclarationLinkedToCdsDeclaration for CDS Declaration ID: [{0}]", cdsDeclarationIdentifier.Id));

            var safetyAndSecurityDeclarationId = m_DataProvider.GetSafetyAndSecurityDeclarationLinkedToCdsDeclaration(cdsDeclarationIdentifier.Id);

            if (!safetyAndSecurityDeclarationId.HasValue)
            {
                Logger.Debug(x => x.Message("Data provider returned no matching Safety And Security declaration associated with CDS declaration with ID: [{0}]", cdsDeclarationIdentifier.Id));

                return new GetSafetyAndSecurityDeclarationLinkedToCdsDeclarationResponse();
            }

            Logger.Debug(x => x.Message("Data provider returned Safety And Security declaration ID: [{0}] associated with CDS declaration with ID: [{1}]", safetyAndSecurityDeclarationId.Value, cdsDeclarationIdentifier.Id));

            return new GetSafetyAndSecurityDeclarationLinkedToCdsDeclarationResponse
            {
                SafetyAndSecurityDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<ISafetyAndSecurityDeclaration>(safetyAndSecurityDeclarationId.Value))
            };
        }

        /// <summary>
        /// Links the safety and security declaration to cds declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public LinkSafetyAndSecurityDeclarationToCdsDeclarationResponse LinkSafetyAndSecurityDeclarationToCdsDeclaration(LinkSafetyAndSecurityDeclarationToCdsDeclarationRequest request)
        {
            var safetyAndSecurityDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain<ISafetyAndSecurityDeclaration>(request.SafetyAndSecurityDeclarationIdentifier, m_DomainEntitiesProvider);
            var cdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain<ICdsDeclaration>(request.CdsDeclarationIdentifier, m_DomainEntitiesProvider);

            Logger.Info(x => x.Message("Processing request to link CDS Declaration with ID: [{0}] to Safety And Security Declaration ID: [{1}]", cdsDeclarationIdentifier.Id, safetyAndSecurityDeclarationIdentifier.Id));

            var existingSafetyAndSecurityDeclarationId = m_DataProvider.GetSafetyAndSecurityDeclarationLinkedToCdsDeclaration(cdsDeclarationIdentifier.Id);

            // If both IDs are the same, then no need to connect them again and we just do nothing and return
            if (existingSafetyAndSecurityDeclarationId != null)
            {
                if (existingSafetyAndSecurityDeclarationId.Value == safetyAndSecurityDeclarationIdentifier.Id)
                {
                    Logger.Debug(x => x.Message("CDS declaration is already linked to safety and security declaration. No need to proceed"));
                    return new LinkSafetyAndSecurityDeclarationToCdsDeclarationResponse();
                }

                Logger.Error(x => x.Message("CDS declaration with ID [{0}] is currently linked to Safety And Security Declaration with ID [{1}]", cdsDeclarationIdentifier.Id, existingSafetyAndSecurityDeclarationId));
                throw new InvalidOperationException("CDS declaration is already linked to a safety and security declaration");
            }

            m_DataProvider.LinkSafetyAndSecurityDeclarationToCdsDeclaration(cdsDeclarationIdentifier.Id, safetyAndSecurityDeclarationIdentifier.Id);

            return new LinkSafetyAndSecurityDeclarationToCdsDeclarationResponse();
        }        
    }
}
