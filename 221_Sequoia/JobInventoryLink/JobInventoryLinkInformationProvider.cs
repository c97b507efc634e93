using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Job;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;

namespace CYRETIX.Sequoia.Client.Job.JobInventoryLink
{
    public class JobInventoryLinkInformationProvider : IJobInventoryLinkInformationProvider
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;


        public JobInventoryLinkInformationProvider(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public bool JobContainsUnhandledInventory(JobHeader jobHeader)
        {
            //If we have an AirImport check the agent Inventory
            if (jobHeader.JobType == JobTypeDataRow.AirImport(jobHeader.PersistenceManager))
            {
                return DoesAirImportJobRequireInventoryLinkedDeclaration(jobHeader);
            }
            //If we have an Ocean import, or a RoadImport we need to check the master UCR on the job against the Cds System
            if (jobHeader.JobType == JobTypeDataRow.OceanImport(jobHeader.PersistenceManager))
            {
                return DoesOceanImportJobRequireInventoryLinkedDeclaration(jobHeader);
            }
            if (jobHeader.JobType == JobTypeDataRow.RoadImport(jobHeader.PersistenceManager))
            {
                return DoesRoadImportJobRequireInventoryLinkedDeclaration(jobHeader);
            }
            return false;
        }

        private Boolean DoesAirImportJobRequireInventoryLinkedDeclaration(JobHeader jobHeader)
        {

            return !BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.AgentInventory) && AgentInventoryIsNotYetHandled(jobHeader.AgentInventory);

        }

        private Boolean DoesRoadImportJobRequireInventoryLinkedDeclaration(JobHeader jobHeader)
        {

            //If agent inventory is not null return if the agent inventory is not yet handled.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.AgentInventory))
            {
                return AgentInventoryIsNotYetHandled(jobHeader.AgentInventory);
            }

            if (String.IsNullOrEmpty(jobHeader.UniqueConsignmentReference))
            {
                return false;
            }
            //Now we have a Master Ucr, so get the inventory to see if there is now an unhandled MAWB.
            return UniqueConsignmentReferenceIsNotYetHandledByAnAssocaiatedDeclaration(jobHeader);
        }


        private Boolean DoesOceanImportJobRequireInventoryLinkedDeclaration(JobHeader jobHeader)
        {

            if (String.IsNullOrEmpty(jobHeader.UniqueConsignmentReference))
            {
                return false;
            }
            return UniqueConsignmentReferenceIsNotYetHandledByAnAssocaiatedDeclaration(jobHeader);
        }

        private bool UniqueConsignmentReferenceIsNotYetHandledByAnAssocaiatedDeclaration(JobHeader jobHeader)
        {
            //If we can filter the Declarations in contained within the Job Header by their UCR, we are dealing with a Job that uses multiple Decs against one UCR. This is a special case where we do not have a 1 : 1 relationship between a Job and Declaration.
            //Could be consequently also 'valid' when having declarations linked to the sad header which the job is linked too. But rather do this check on the server to avoid entity fetch.
            if (jobHeader.Declarations.Any(dec => dec.SadHeader.MasterUcr == jobHeader.UniqueConsignmentReference))
            {
                return false;
            }

            //Else we have only one Declaration for the UCR and it is normal then that the job is linked to either 2 or more cds declarations. eg. CDS 1/CDS 2
            //We need to first fetch the associated declarations.
            var cdsDeclarationClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
            var cdsDeclarations = cdsDeclarationClient.GetCdsDeclarationInformation(new SequoiaQuery(String.Format("MasterUcr = '{0}'", jobHeader.UniqueConsignmentReference.Replace("'", "''"))));

            if (!cdsDeclarations.Any())
                return true;

            var entityLinkingClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
            foreach (CdsDeclarationInformation cdsDeclaration in cdsDeclarations)
            {
                IEntityIdentifier linkedJobIdentifier = entityLinkingClient.GetJobLinkedToCdsDeclaration(m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Cds.ICdsDeclaration>(cdsDeclaration.CdsDeclarationId));
                //If the cds declaration is linked to the job it means the linked MAWB was a result of this and we do not need to worry about it.
                if (linkedJobIdentifier != null && linkedJobIdentifier.Id == jobHeader.JobHeaderID)
                {
                    return false;
                }
            }
            return true;
        }

        private Boolean AgentInventoryIsNotYetHandled(AgentInventory agentInventory)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.Declaration) || !BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.CdsDeclaration))
            {
                return false;
            }
            return true;
        }
    }
}
