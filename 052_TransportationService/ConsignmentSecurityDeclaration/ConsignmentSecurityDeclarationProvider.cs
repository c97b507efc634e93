/*
 * Builds the consignment security declaration for a consolidation or shipment parent.
 * GetConsignmentSecurityDeclaration decides which kind the parent is. GetCsd then asks the entity
 * linking service for a declaration already linked to it and either loads it from the data
 * provider through the DTO mapping, or creates a new one in the "Created" status. The result gets
 * IssuedBy filled from the requesting user's full name when it is empty. Last, every defaulter
 * from the factory runs over it in ascending Priority order.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using CYRETIX.Sequoia.TransportationService.Model;

namespace CYRETIX.Sequoia.TransportationService.ConsignmentSecurityDeclaration
{
    public class ConsignmentSecurityDeclarationProvider : IConsignmentSecurityDeclarationProvider
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ITransportationDataProvider m_DataProvider;
        private readonly IConsignmentSecurityDeclarationDataDefaulterFactory m_CsdDataDataDefaulterFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// The constructor already fills this field, so the getter only asks the factory again if
        /// that first call returned null.
        /// </summary>
        private IUserServiceClient m_UserService;
        public IUserServiceClient UserService
        {
            get { return m_UserService ?? (m_UserService = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
        }

        public ConsignmentSecurityDeclarationProvider(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory,
                                                      ITransportationDataProvider dataProvider, IConsignmentSecurityDeclarationDataDefaulterFactory csdDataDataDefaulterFactory,
                                                      ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_DataProvider = dataProvider;
            m_CsdDataDataDefaulterFactory = csdDataDataDefaulterFactory;
            m_LookupService = lookupService;
            m_UserService = serviceClientFactory.GetServiceClient<IUserServiceClient>();
        }

        public IConsignmentSecurityDeclaration GetConsignmentSecurityDeclaration(IEntityIdentifier parent, ICredential credential)
        {
            IConsignmentSecurityDeclaration csd;
            // The consolidation test runs first. A parent that is neither a consolidation nor a
            // shipment raises ArgumentException.
            if (parent.IsEntityOfType<IConsolidation>(m_DomainEntitiesProvider))
            {
                csd = GetCsd(parent, true);
            }
            else if (parent.IsEntityOfType<IShipment>(m_DomainEntitiesProvider))
            {
                csd = GetCsd(parent, false);
            }
            else
            {
                throw new ArgumentException("parent");
            }

            // The issuer is only filled when empty, so a loaded declaration keeps the issuer it
            // was saved with.
            if (string.IsNullOrEmpty(csd.IssuedBy))
            {
                IUserInformation userInformation = UserService.GetUserInformationById(credential.UserId);
                csd.IssuedBy = userInformation.FullName;
            }

            // Lower Priority runs first: of the defaulters here, the consolidation one (10) runs
            // before the shipment one (20). ToList fixes the ordered sequence before any defaulter
            // runs. Each defaulter checks the parent type itself, so every declaration can be
            // passed to all of them.
            foreach (IConsignmentSecurityDeclarationDataDefaulter dataDefaulter in m_CsdDataDataDefaulterFactory.GetDefaulters().OrderBy(x => x.Priority).ToList())
            {
                dataDefaulter.DefaultData(csd, credential);
            }

            return csd;
        }

        private IConsignmentSecurityDeclaration GetCsd(IEntityIdentifier parent, bool isConsol)
        {
            var entityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
            IEntityIdentifier linkedEntity = isConsol
                                                 ? entityLinkingServiceClient.GetConsignmentSecurityDeclarationLinkedToConsolidation(parent)
                                                 : entityLinkingServiceClient.GetConsignmentSecurityDeclarationLinkedToShipment(parent);

            // With no linked declaration, this parent has none yet, so a fresh one is returned in
            // its place.
            if (linkedEntity == null)
            {
                return GetNewCsd(parent);
            }

            // The stored record is mapped to a DTO with its lookups resolved, then turned into a
            // domain entity.
            IConsignmentSecurityDeclaration csd = m_DataProvider.GetConsignmentSecurityDeclaration(linkedEntity.Id)
                                                                .ToDto(m_LookupService, m_DomainEntitiesProvider)
                                                                .ToDomain(m_DomainEntitiesProvider);
            // Parent must be set here because the defaulters read csd.Parent to find the
            // consolidation or shipment. The cast throws InvalidCastException if parent is not an
            // ISequoiaEntity.
            csd.Parent = (ISequoiaEntity)parent;

            return csd;
        }

        private IConsignmentSecurityDeclaration GetNewCsd(IEntityIdentifier parent)
        {
            IConsignmentSecurityDeclaration csd = m_DomainEntitiesProvider.CreateSequoiaEntity<IConsignmentSecurityDeclaration>();
            // A new declaration's status is looked up by its description, not by Id. The
            // defaulters apply their new-declaration defaults only while csd.Id is Guid.Empty.
            csd.Status = m_LookupService.GetSingleLookup<IConsignmentSecurityDeclarationStatusLookup>("Description = '{0}'", "Created");
            csd.Parent = (ISequoiaEntity)parent;

            return csd;
        }
    }
}
