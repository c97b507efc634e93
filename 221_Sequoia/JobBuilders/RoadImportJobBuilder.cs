/*
 * Gives a new job header the road import job type and its default tasks. It can then fill the job
 * from a shipment, declaration, agent inventory, CDS declaration or unassigned safety and security
 * declaration summary, and it supplies the job's UI pages. Populators, the costing validator and
 * page presenters come from the Unity container, and entities are read through the persistence
 * controller. In every source case the plain BuildJob runs first, so the type and tasks exist
 * before populators touch the header. A CDS declaration linked to an agent inventory leads to a
 * second fetch and then the agent inventory populator.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.JobBuilders.DomainObjectJobPopulator;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobBuilders
{
    public class RoadImportJobBuilder : IJobBuilder
    {
        /// <summary>
        /// Factory that creates the entity linking service client the first time that client is
        /// read.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private IEntityLinkingServiceClient m_EntityLinkingService;
        protected IUnityContainer UnityContainer { get; set; }

        public string Title
        {
            get { return Properties.Resources.RoadImportJobBuilderTitle; }
        }

        public Image Icon
        {
            get { return Properties.Resources.Road_Import; }
        }

        public string DetailPresenterKey
        {
            get { return "jobDetailPresenter://importRoad"; }
        }

        public TypeOfJob TypeOfJob
        {
            get { return TypeOfJob.RoadImportJob; }
        }

        /// <summary>
        /// The client is created on the first read and stored in m_EntityLinkingService; later
        /// reads return that same client.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingService
        {
            get
            {
                if (m_EntityLinkingService != null)
                {
                    return m_EntityLinkingService;
                }
                m_EntityLinkingService = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                return m_EntityLinkingService;
            }
        }

        public RoadImportJobBuilder(IServiceClientFactory serviceClientFactory, 
            IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            m_ServiceClientFactory = serviceClientFactory;
        }

        public void BuildJob(JobHeader jobHeader, IPersistenceController persistenceController)
        {
            // A header that already has a job type is left alone, so repeated calls add no
            // duplicate tasks.
            if (!jobHeader.JobType.IsBusinessObjectNull())
            {
                return;
            }
            jobHeader.JobType = JobTypeDataRow.RoadImport(jobHeader.PersistenceManager);
            SetupTasks(jobHeader, persistenceController);
        }

        public void BuildJob(JobHeader jobHeader, IPersistenceController persistenceController, 
            object objectToCreateJobFrom)
        {
            BuildJob(jobHeader, persistenceController);
            // Each of the Shipment, Declaration and AgentInventory branches returns early on a
            // null business object, which skips every later source check.
            if (objectToCreateJobFrom is Shipment)
            {
                var shipment = objectToCreateJobFrom as Shipment;
                if (shipment.IsBusinessObjectNull())
                {
                    return;
                }
                UnityContainer.Resolve<IJobPopulator<Shipment>>().BuildJob(jobHeader, shipment); 
            }
            if (objectToCreateJobFrom is Declaration)
            {
                var declaration = objectToCreateJobFrom as Declaration;
                if (declaration.IsBusinessObjectNull())
                {
                    return;
                }
                UnityContainer.Resolve<IJobPopulator<Declaration>>().BuildJob(jobHeader, declaration); 
            }
            // The inventory consignment task (order 2, between shipment and customs action) is
            // added before the null check. It is therefore present even when the inventory is a
            // null business object and its populator is skipped.
            if (objectToCreateJobFrom is AgentInventory)
            {
                SetupTask(jobHeader, "jobTask://imports.air.inventoryConsignment", 2, persistenceController);
                var agentInventory = objectToCreateJobFrom as AgentInventory;
                if (agentInventory.IsBusinessObjectNull())
                {
                    return;
                }
                UnityContainer.Resolve<IJobPopulator<AgentInventory>>().BuildJob(jobHeader, agentInventory); 
            }
            // CDS declarations and safety and security summaries are detected with as and a null
            // check instead of the IsBusinessObjectNull guard used above.
            var cdsDeclaration = objectToCreateJobFrom as ICdsDeclaration;
            if (cdsDeclaration != null)
            {
                BuildFromCdsDeclaration(jobHeader, persistenceController, cdsDeclaration);
            }
            var ensDeclarationSummary = objectToCreateJobFrom as UnassignedSafetyAndSecurityDeclarationSummary;
            if (ensDeclarationSummary != null)
            {
                BuildFromSafetyAndSecurityDeclaration(jobHeader, persistenceController, ensDeclarationSummary);
            }
        }

        private void BuildFromSafetyAndSecurityDeclaration(JobHeader jobHeader, IPersistenceController persistenceController, 
            UnassignedSafetyAndSecurityDeclarationSummary ensDeclarationSummary)
        {
            // This guards direct calls; the only caller already passes a non-null summary.
            if (ensDeclarationSummary == null)
            {
                return;
            }
            // Fetches by equality on the declaration ID and keeps the first match. FirstOrDefault
            // gives null when nothing matches, and the header is then left unchanged.
            var securityDeclaration = persistenceController.FetchEntities<SafetyAndSecurityDeclaration>(
                new RdbQuery(typeof (SafetyAndSecurityDeclaration), 
                    EntityPropertyDescriptors.SafetyAndSecurityDeclaration.SafetyAndSecurityDeclarationID.Name, 
                    EntityQueryOp.EQ, 
                    ensDeclarationSummary.SafetyAndSecurityDeclarationId)).FirstOrDefault();
            if (securityDeclaration == null)
            {
                return;
            }
            // The declaration is only associated with the header here; no populator runs for this
            // source.
            jobHeader.AddAssociationToSafetyAndSecurityDeclaration(securityDeclaration);
        }

        private void BuildFromCdsDeclaration(JobHeader jobHeader, IPersistenceController persistenceController, 
            ICdsDeclaration cdsDeclaration)
        {
            // The CDS populator runs first, and any agent inventory populator later writes to the
            // same header after it.
            UnityContainer
                .Resolve<DomainObjectJobPopulator.IJobPopulator<ICdsDeclaration>>()
                .BuildJob(jobHeader, cdsDeclaration, persistenceController);
            // A CDS declaration with no associated agent inventory ends here, with only the CDS
            // data applied.
            var associatedAgentInventory = cdsDeclaration.AssociatedAgentInventory;
            if (associatedAgentInventory == null)
            {
                return;
            }
            // Queries by the associated inventory's Id; an empty result leaves the header as the
            // CDS populator left it.
            var agentInventories = persistenceController
                .FetchEntities<AgentInventory>(
                    BusinessObjectModel.RdbLibrary.AgentInventoryQueries.GetAgentInventoryById(associatedAgentInventory.Id));
            if (!agentInventories.Any())
            {
                return;
            }
            // Only the first fetched inventory is used. Unlike the direct AgentInventory branch,
            // this path runs the populator without adding the inventory consignment task.
            BuildFromAgentInventory(jobHeader, agentInventories.First());
        }

        /// <summary>
        /// Null-object guard applied before resolving the agent inventory populator.
        /// </summary>
        private void BuildFromAgentInventory(JobHeader jobHeader, AgentInventory agentInventory)
        {
            if (agentInventory.IsBusinessObjectNull())
            {
                return;
            }
            UnityContainer.Resolve<IJobPopulator<AgentInventory>>().BuildJob(jobHeader, agentInventory);
        }
        private void SetupTasks(JobHeader jobHeader, IPersistenceController persistenceController)
        {
            // Import tasks use display orders 1, 100 and 400, which leaves room for the order-2
            // inventory consignment task that BuildJob may add.
            SetupTask(jobHeader, "jobTask://shipment", 1, persistenceController);
            
            SetupTask(jobHeader, "jobTask://imports.road.customsAction", 100, persistenceController);
            // && short-circuits, so Resolve runs only when a validator is registered, and the
            // costing task is added only if that validator allows it.
            if (UnityContainer.IsRegistered<IJobCostingJobTaskValidator>() 
                && UnityContainer.Resolve<IJobCostingJobTaskValidator>().CanJobCostingTaskBeAdded())
            {
                SetupTask(jobHeader, "jobTask://jobCosting", 400, persistenceController);
            }
        }

        private static void SetupTask(JobHeader jobHeader, string taskKey, int displayOrder,
            IPersistenceController persistenceController)
        {
            // The task is looked up by key; when none exists, the method returns without adding a
            // task status.
            var jobTask = persistenceController.CreateEntity<JobTask>(pm => JobTask.GetJobTaskByKey(pm, taskKey));
            if (jobTask.IsBusinessObjectNull())
            {
                return;
            }
            var jobTaskStatus = jobHeader.AddTask();
            jobTaskStatus.JobTask = jobTask;
            jobTaskStatus.DisplayOrder = displayOrder;
        }

        /// <summary>
        /// This is an iterator, so each presenter is resolved and set up lazily, in the order
        /// tasks, document, external references. Each enumeration repeats that work.
        /// </summary>
        public IEnumerable<IJobPagePresenter> GetJobPages(BindingSource bindingSource,
            IPersistenceController persistenceController)
        {
            var tasksPage = UnityContainer.Resolve<IJobPagePresenter>("jobPagePresenter://tasks");
            tasksPage.SetupPage(bindingSource, persistenceController);
            yield return tasksPage;
            var documentPage = UnityContainer.Resolve<IJobPagePresenter>("jobPagePresenter://document");
            documentPage.SetupPage(bindingSource, persistenceController);
            yield return documentPage;
            var externalReferencesPage = UnityContainer.Resolve<IJobPagePresenter>("jobPagePresenter://externalReferences");
            externalReferencesPage.SetupPage(bindingSource, persistenceController);
            yield return externalReferencesPage;
        }
    }
}
