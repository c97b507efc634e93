/*
 * Builds ocean export jobs. The two-argument BuildJob gives an untyped JobHeader the ocean export
 * job type and adds its standard tasks. The three-argument overload then hands a Shipment,
 * Declaration or ICdsDeclaration source to a populator resolved from the Unity container. The same
 * container supplies the optional job-costing validator and the detail pages that GetJobPages
 * yields on demand. All entity lookups go through the IPersistenceController passed in.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobBuilders
{
    public class OceanExportJobBuilder : IJobBuilder
    {
        /// <summary>
        /// The constructor sets this container once; it is later used to resolve populators, the
        /// costing validator and page presenters.
        /// </summary>
        protected IUnityContainer UnityContainer { get; set; }
        public string Title
        {
            get { return Resources.OceanExportJobBuilderTitle; }
        }

        public Image Icon
        {
            get { return Resources.Ocean_Export; }
        }

        public string DetailPresenterKey
        {
            get { return "jobDetailPresenter://exportOcean"; }
        }

        public TypeOfJob TypeOfJob
        {
            get { return TypeOfJob.ExportOcean; }
        }

        public OceanExportJobBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
        }

        public void BuildJob(JobHeader jobHeader, IPersistenceController persistenceController)
        {
            // Only a header with no job type yet is typed and given tasks. Once the type is set, a
            // second call returns here, so the standard tasks are not added twice.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.JobType)) return;

            jobHeader.JobType = JobTypeDataRow.OceanExport(jobHeader.PersistenceManager);
            SetupTasks(jobHeader, persistenceController);
        }

        public void BuildJob(JobHeader jobHeader, IPersistenceController persistenceController,
                             object objectToCreateJobFrom)
        {
            // Typing and tasks run first. If the header was already typed, this call does nothing
            // and the population below still runs.
            BuildJob(jobHeader, persistenceController);

            var sh = objectToCreateJobFrom as Shipment;
            if (sh != null)
            {
                // A null business object ends the whole method, so the Declaration and CDS checks
                // below are skipped as well.
                if (BusinessObjectFunctions.IsBusinessObjectNull(sh)) { return; }
                UnityContainer.Resolve<IJobPopulator<Shipment>>().BuildJob(jobHeader, sh);
            }

            var dec = objectToCreateJobFrom as Declaration;
            if (dec != null)
            {
                if (BusinessObjectFunctions.IsBusinessObjectNull(dec)) { return; }
                UnityContainer.Resolve<IJobPopulator<Declaration>>().BuildJob(jobHeader, dec);
            }

            // CDS declarations go through a different populator interface, which also receives the
            // persistence controller.
            var cdsDec = objectToCreateJobFrom as ICdsDeclaration;
            if (cdsDec != null)
            {
                UnityContainer.Resolve<JobBuilders.DomainObjectJobPopulator.IJobPopulator<ICdsDeclaration>>().BuildJob(jobHeader, cdsDec, persistenceController);
            }
        }

        private void SetupTasks(JobHeader jobHeader, IPersistenceController persistenceController)
        {
            SetupTask(jobHeader, "jobTask://shipment", 1, persistenceController);
            SetupTask(jobHeader, "jobTask://exports.ocean.customsAction", 100, persistenceController);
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
