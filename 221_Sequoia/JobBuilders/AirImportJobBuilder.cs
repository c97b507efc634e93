/*
 * Builds air import jobs. BuildJob sets the air import type and adds the tasks once, while the job
 * type is still unset. The three-argument overload then fills the job from the source object
 * through type-specific populators resolved from the Unity container. For an AgentInventory, a
 * Declaration or an ICdsDeclaration, it applies the declaration side first and then the linked
 * agent inventory, whichever of the two was passed in. For CDS declarations it fetches the
 * inventory by identifier, and for a safety and security summary it fetches the full declaration
 * by id and associates it with the header.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Client.Job.JobBuilders.DomainObjectJobPopulator;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobBuilders
{
    public class AirImportJobBuilder : IJobBuilder
    {
        private IEntityLinkingServiceClient m_EntityLinkingService;
        protected IUnityContainer UnityContainer { get; private set; }

        #region IJobBuilder Members

        public string Title
        {
            get
            {
                return Resources.AirImportJobBuilderTitle;
            }
        }

        public Image Icon
        {
            get
            {
                return Resources.Air_Import;
            }
        }

        public string DetailPresenterKey
        {
            get
            {
                return "jobDetailPresenter://importAir";
            }
        }

        public TypeOfJob TypeOfJob
        {
            get
            {
                return TypeOfJob.AirImport;
            }
        }

        public AirImportJobBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;    
        }
       
        /// <summary>
        /// Returns at once when JobType is already set, so repeated calls add no duplicate tasks.
        /// </summary>
        public void BuildJob(JobHeader jobHeader, IPersistenceController persistenceController)
        {
            if (!jobHeader.JobType.IsBusinessObjectNull())
                return;
            jobHeader.JobType = JobTypeDataRow.AirImport(jobHeader.PersistenceManager);

            this.SetupTasks(jobHeader, persistenceController);
        }

        public void BuildJob(JobHeader jobHeader, IPersistenceController persistenceController, object objectToCreateJobFrom)
        {
            this.BuildJob(jobHeader, persistenceController);

            // Unlike the export builder, none of these branches returns early. Each helper checks
            // its own input, so a missing Declaration on an inventory skips only that step, and
            // the inventory is still applied.
            if (objectToCreateJobFrom is AgentInventory)
            {
                BuildFromDeclaration(jobHeader, (objectToCreateJobFrom as AgentInventory).Declaration);
                BuildFromAgentInventory(jobHeader, objectToCreateJobFrom as AgentInventory);

            }
            // Here the order is the same, declaration then inventory. The inventory comes from the
            // declaration's AgentInventory, which the helper skips when it is a null business
            // object.
            if (objectToCreateJobFrom is Declaration)
            {
                BuildFromDeclaration(jobHeader, objectToCreateJobFrom as Declaration);
                BuildFromAgentInventory(jobHeader, (objectToCreateJobFrom as Declaration).AgentInventory);
            }

            // AssociatedAgentInventory is only an entity identifier, so the overload taking the
            // persistence controller is used to load the entity before populating.
            if (objectToCreateJobFrom is ICdsDeclaration)
            {
                var cdsDeclaration = objectToCreateJobFrom as ICdsDeclaration;
                BuildFromCdsDeclaration(jobHeader, persistenceController, cdsDeclaration);
                BuildFromAgentInventory(jobHeader, cdsDeclaration.AssociatedAgentInventory, persistenceController);
            }
            if (objectToCreateJobFrom is UnassignedSafetyAndSecurityDeclarationSummary)
            {
                var ensDeclarationSummary = objectToCreateJobFrom as UnassignedSafetyAndSecurityDeclarationSummary;
                BuildFromSafetyAndSecurityDeclaration(jobHeader, persistenceController, ensDeclarationSummary);
            }
            
        }

        /// <summary>
        /// The query matches rows whose SafetyAndSecurityDeclarationID equals the summary's id and
        /// keeps the first. A null summary or no matching row leaves the header unchanged.
        /// </summary>
        private void BuildFromSafetyAndSecurityDeclaration(JobHeader jobHeader, IPersistenceController persistenceController, UnassignedSafetyAndSecurityDeclarationSummary ensDeclarationSummary)
        {
            if (ensDeclarationSummary == null)
                return;

            var safetyAndSecurityDeclaration =
                persistenceController.FetchEntities<SafetyAndSecurityDeclaration>(new RdbQuery(typeof (SafetyAndSecurityDeclaration),
                                                                 EntityPropertyDescriptors.SafetyAndSecurityDeclaration.
                                                                     SafetyAndSecurityDeclarationID.Name,
                                                                 EntityQueryOp.EQ, ensDeclarationSummary.SafetyAndSecurityDeclarationId)).FirstOrDefault();
            
            if (safetyAndSecurityDeclaration == null)
                return;

            jobHeader.AddAssociationToSafetyAndSecurityDeclaration(safetyAndSecurityDeclaration);
        }

        /// <summary>
        /// There is no null check here. The only caller reaches this after the is-check, so
        /// cdsDeclaration is not null.
        /// </summary>
        private void BuildFromCdsDeclaration(JobHeader jobHeader, IPersistenceController persistenceController, ICdsDeclaration cdsDeclaration)
        {
            UnityContainer.Resolve<CYRETIX.Sequoia.Client.Job.JobBuilders.DomainObjectJobPopulator.IJobPopulator<ICdsDeclaration>>().BuildJob(jobHeader, cdsDeclaration, persistenceController);
        }

        /// <summary>
        /// Null business objects are skipped, so calls such as Declaration.AgentInventory can pass
        /// an empty reference without a check.
        /// </summary>
        private void BuildFromAgentInventory(JobHeader jobHeader, AgentInventory agentInventory)
        {
            if (agentInventory.IsBusinessObjectNull())
                return;

            UnityContainer.Resolve<IJobPopulator<AgentInventory>>().BuildJob(jobHeader, agentInventory);
        }

        /// <summary>
        /// This overload turns an identifier into an entity. For example, an identifier with Id 42
        /// runs the by-id query; if no inventory is returned nothing happens, and otherwise the
        /// first result goes to the entity overload above.
        /// </summary>
        private void BuildFromAgentInventory(JobHeader jobHeader, Common.Domain.Events.IEntityIdentifier associatedAgentInventory, IPersistenceController persistenceController)
        {
            if (associatedAgentInventory == null)
                return;

            var agentInventories = persistenceController.FetchEntities<AgentInventory>(AgentInventoryQueries.GetAgentInventoryById(associatedAgentInventory.Id));
            if(!agentInventories.Any())
                return;
            BuildFromAgentInventory(jobHeader, agentInventories.First());
        }

        /// <summary>
        /// A null-business-object declaration, such as an inventory without a declaration, is
        /// skipped silently.
        /// </summary>
        private void BuildFromDeclaration(JobHeader jobHeader, Declaration declaration)
        {
            if (declaration.IsBusinessObjectNull())
                return;

            UnityContainer.Resolve<IJobPopulator<Declaration>>().BuildJob(jobHeader, declaration);
        }

        #endregion

        #region Implementation of IPageBuilder

        /// <summary>
        /// These use the same display orders and the same costing condition as the export builder.
        /// Only the first two task keys differ, for inventory consignment and import customs.
        /// </summary>
        private void SetupTasks(JobHeader jobHeader, IPersistenceController persistenceController)
        {
            SetupTask(jobHeader, "jobTask://imports.air.inventoryConsignment", 1, persistenceController);
            SetupTask(jobHeader, "jobTask://imports.air.customsAction", 100, persistenceController);
            if (UnityContainer.IsRegistered<IJobCostingJobTaskValidator>() &&
                UnityContainer.Resolve<IJobCostingJobTaskValidator>().CanJobCostingTaskBeAdded())
                SetupTask(jobHeader, "jobTask://jobCosting", 400, persistenceController);
        }


        /// <summary>
        /// A key that matches no JobTask adds no status row and raises no error. Otherwise a new
        /// status on the header is linked to the task and given its order.
        /// </summary>
        private static void SetupTask(JobHeader jobHeader, string taskKey, int displayOrder, IPersistenceController persistenceController)
        {
            var jobTask = persistenceController.CreateEntity<JobTask>(pm => JobTask.GetJobTaskByKey(pm, taskKey));
            if (jobTask.IsBusinessObjectNull())
                return;
            
            var jobTaskStatus = jobHeader.AddTask();
            jobTaskStatus.JobTask = jobTask;
            jobTaskStatus.DisplayOrder = displayOrder;
        }

        #endregion

        #region IJobBuilder Members

        /// <summary>
        /// The presenters are resolved lazily, one per step of the enumeration, and again each time
        /// the sequence is enumerated.
        /// </summary>
        public IEnumerable<IJobPagePresenter> GetJobPages(BindingSource bindingSource, IPersistenceController persistenceController)
        {
            yield return UnityContainer.Resolve<IJobPagePresenter>("jobPagePresenter://tasks");
            yield return UnityContainer.Resolve<IJobPagePresenter>("jobPagePresenter://document");
            yield return UnityContainer.Resolve<IJobPagePresenter>("jobPagePresenter://externalReferences");

            yield break;
        }

        #endregion
    }
}
