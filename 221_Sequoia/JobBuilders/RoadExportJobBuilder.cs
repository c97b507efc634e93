/*
 * Gives a new job header the road export job type and its default tasks. It can then fill the job
 * from a shipment, a declaration or a CDS declaration, and it supplies the job's UI pages. The
 * BuildJob overload that takes a source object always runs the plain BuildJob first, so the type
 * and tasks exist before any populator writes to the header. Populators, the job costing validator
 * and the page presenters all come from the Unity container passed to the constructor.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.JobBuilders.DomainObjectJobPopulator;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobBuilders
{
    public class RoadExportJobBuilder : IJobBuilder
    {
        /// <summary>
        /// Populators, the costing validator and page presenters are resolved from this container
        /// on each call; none of them is cached.
        /// </summary>
        protected IUnityContainer UnityContainer { get; set; }
        public string Title
        {
            get { return Properties.Resources.RoadExportJobBuilderTitle; }
        }

        public Image Icon
        {
            get { return Properties.Resources.Road_Export; }
        }

        public string DetailPresenterKey
        {
            get { return "jobDetailPresenter://exportRoad"; }
        }

        public TypeOfJob TypeOfJob
        {
            get { return TypeOfJob.RoadExportJob; }
        }

        public RoadExportJobBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
        }

        public void BuildJob(JobHeader jobHeader, IPersistenceController persistenceController)
        {
            // A header that already has a job type is treated as built, so a second call neither
            // replaces the type nor adds a second set of tasks.
            if (!jobHeader.JobType.IsBusinessObjectNull())
            {
                return;
            }
            jobHeader.JobType = JobTypeDataRow.RoadExport(jobHeader.PersistenceManager);
            SetupTasks(jobHeader, persistenceController);
        }

        public void BuildJob(JobHeader jobHeader, IPersistenceController persistenceController, 
            object objectToCreateJobFrom)
        {
            BuildJob(jobHeader, persistenceController);
            // Each source branch returns early when its object is a null business object, which
            // also skips every check after it.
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
            var cdsDeclaration = objectToCreateJobFrom as ICdsDeclaration;
            if (cdsDeclaration!=null)
            {
                // The qualified name selects the IJobPopulator from the DomainObjectJobPopulator
                // namespace, whose BuildJob also takes the persistence controller.
                UnityContainer.Resolve<DomainObjectJobPopulator.IJobPopulator<ICdsDeclaration>>().BuildJob(jobHeader, cdsDeclaration, 
                    persistenceController);    
            }
        }

        private void SetupTasks(JobHeader jobHeader, IPersistenceController persistenceController)
        {
            // The display orders leave gaps (1, 100, 400), so the tasks sort as shipment, customs
            // action, then job costing.
            SetupTask(jobHeader, "jobTask://shipment", 1, persistenceController);
            
            SetupTask(jobHeader, "jobTask://exports.road.customsAction", 100, persistenceController);
            // IsRegistered is checked first and && short-circuits, so Resolve is never tried when
            // no validator is registered. The costing task is added only when a validator is
            // registered and it allows the task.
            if (UnityContainer.IsRegistered<IJobCostingJobTaskValidator>() 
                && UnityContainer.Resolve<IJobCostingJobTaskValidator>().CanJobCostingTaskBeAdded())
            {
                SetupTask(jobHeader, "jobTask://jobCosting", 400, persistenceController);
            }
        }

        private static void SetupTask(JobHeader jobHeader, string taskKey, int displayOrder,
            IPersistenceController persistenceController)
        {
            // The task definition is looked up by key. If none is found, the header gets no task
            // status for that key and no error is raised.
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
        /// This is an iterator, so each presenter is resolved and set up only when enumeration
        /// reaches it, in the order tasks, document, external references. Enumerating the result
        /// again repeats the resolve and setup.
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
