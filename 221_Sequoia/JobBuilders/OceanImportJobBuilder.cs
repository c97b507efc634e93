/*
 * Builds ocean import jobs. The two-argument BuildJob gives an untyped JobHeader the ocean import
 * job type and adds its standard tasks. The three-argument overload then fills the header from
 * whichever source object was passed. Shipments, Declarations and CDS declarations go to
 * populators resolved from the Unity container. An unassigned safety and security declaration
 * summary is instead used to fetch the full declaration by id and link it to the header. The
 * container also supplies the optional job-costing validator and the pages that GetJobPages yields
 * on demand.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Server.Client.CdsService;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobBuilders
{
    public class OceanImportJobBuilder : IJobBuilder
    {
        public string Title
        {
            get { return "Ocean Import"; }
        }

        public Image Icon
        {
            get { return Resources.Ocean_Import; }
        }

        public string DetailPresenterKey
        {
            get { return "jobDetailPresenter://importOcean"; }
        }

        public TypeOfJob TypeOfJob
        {
            get { return TypeOfJob.ImportOcean; }
        }

        /// <summary>
        /// The constructor sets this container once; it is later used to resolve populators, the
        /// costing validator and page presenters.
        /// </summary>
        protected IUnityContainer UnityContainer { get; set; }

        public OceanImportJobBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
        }
        public void BuildJob(JobHeader jobHeader, IPersistenceController persistenceController)
        {
            // Only a header with no job type yet is typed and given tasks. Once the type is set, a
            // second call returns here, so the standard tasks are not added twice.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.JobType)) return;

            jobHeader.JobType = JobTypeDataRow.OceanImport(jobHeader.PersistenceManager);
            SetupTasks(jobHeader, persistenceController);
        }

        public void BuildJob(JobHeader jobHeader, IPersistenceController persistenceController,
                             object objectToCreateJobFrom)
        {
            // Typing and tasks run first. If the header was already typed, this call does nothing
            // and the source object is still applied below.
            BuildJob(jobHeader, persistenceController);

            var sh = objectToCreateJobFrom as Shipment;
            if (sh != null)
            {
                // A null business object ends the whole method, so the Declaration, CDS and safety
                // and security checks below are skipped as well.
                if (BusinessObjectFunctions.IsBusinessObjectNull(sh)) { return; }
                UnityContainer.Resolve<IJobPopulator<Shipment>>().BuildJob(jobHeader, sh);
            }

            var dec = objectToCreateJobFrom as Declaration;
            if (dec != null)
            {
                if (BusinessObjectFunctions.IsBusinessObjectNull(dec)) { return; }
                UnityContainer.Resolve<IJobPopulator<Declaration>>().BuildJob(jobHeader, dec);
            }

            var cdsDec = objectToCreateJobFrom as ICdsDeclaration;
            if (cdsDec != null)
            {
                BuildFromCdsDeclaration(jobHeader, persistenceController, cdsDec);
            }

            // The summary is not linked directly; only its SafetyAndSecurityDeclarationId is used,
            // to fetch the full declaration.
            var ensDec = objectToCreateJobFrom as UnassignedSafetyAndSecurityDeclarationSummary;
            if (ensDec != null)
            {
                BuildFromSafetyAndSecurityDeclaration(jobHeader, persistenceController, ensDec);
            }
        }

        private void BuildFromSafetyAndSecurityDeclaration(JobHeader jobHeader, IPersistenceController persistenceController, UnassignedSafetyAndSecurityDeclarationSummary ensDeclarationSummary)
        {
            // With a null summary the header is left unchanged.
            if (ensDeclarationSummary == null) { return; }

            // Fetches the SafetyAndSecurityDeclaration entities whose id equals the summary's id.
            // For a summary with id 42, only a declaration with SafetyAndSecurityDeclarationID 42
            // can come back.
            var ensDecs =
                    persistenceController.FetchEntities
                    <SafetyAndSecurityDeclaration>(new RdbQuery(typeof(SafetyAndSecurityDeclaration),
                                                                 EntityPropertyDescriptors.SafetyAndSecurityDeclaration
                                                                     .SafetyAndSecurityDeclarationID.Name,
                                                                 EntityQueryOp.EQ,
                                                                 ensDeclarationSummary
                                                                     .SafetyAndSecurityDeclarationId));

            // Only the first match is linked. An empty result leaves the header without any safety
            // and security association.
            var decl = ensDecs.FirstOrDefault();
            if (decl == null) { return; }

            jobHeader.AddAssociationToSafetyAndSecurityDeclaration(decl);
        }

        private void BuildFromCdsDeclaration(JobHeader jobHeader, IPersistenceController persistenceController, ICdsDeclaration cdsDeclaration)
        {
            // Resolves the CDS populator on each call and passes it the persistence controller
            // along with the header.
            UnityContainer.Resolve<JobBuilders.DomainObjectJobPopulator.IJobPopulator<ICdsDeclaration>>().BuildJob(jobHeader, cdsDeclaration, persistenceController);
        }

        private void SetupTasks(JobHeader jobHeader, IPersistenceController persistenceController)
        {
            SetupTask(jobHeader, "jobTask://shipment", 1, persistenceController);
            SetupTask(jobHeader, "jobTask://imports.ocean.customsAction", 100, persistenceController);
            // The IsRegistered test short-circuits, so Resolve is tried only when a validator
            // exists. With none registered, or one that refuses, the job gets just the shipment
            // (1) and customs (100) tasks.
            if (UnityContainer.IsRegistered<IJobCostingJobTaskValidator>() && UnityContainer.Resolve<IJobCostingJobTaskValidator>().CanJobCostingTaskBeAdded())
                SetupTask(jobHeader, "jobTask://jobCosting", 400, persistenceController);
        }

        private static void SetupTask(JobHeader jobHeader, string taskKey, int displayOrder, IPersistenceController persistenceController)
        {
            // The task definition is looked up by key through the controller. If no task matches
            // the key, the method returns before anything is added to the header.
            JobTask jobTask = persistenceController.CreateEntity<JobTask>(pm => JobTask.GetJobTaskByKey(pm, taskKey));
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobTask))  return;
            JobTaskStatus jobTaskStatus = jobHeader.AddTask();
            jobTaskStatus.JobTask = jobTask;
            jobTaskStatus.DisplayOrder = displayOrder;
        }

        /// <summary>
        /// Each page is resolved by name and set up only when enumeration reaches it, in the order
        /// tasks, document, external references. Enumerating the result again resolves and sets up
        /// the pages again.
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
