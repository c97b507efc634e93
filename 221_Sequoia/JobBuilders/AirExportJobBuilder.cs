/*
 * Builds air export jobs. BuildJob marks an empty job as air export and adds its task entries,
 * looking each task up by key and giving it a display order. The three-argument overload runs that
 * step first, then passes the source object to a populator for its type (Shipment, Declaration or
 * ICdsDeclaration), resolved from the Unity container. GetJobPages resolves named page presenters
 * from the same container, which the constructor stores and every member shares.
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
using CYRETIX.Sequoia.Client.Job.JobBuilders.DomainObjectJobPopulator;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.Client.Job.JobBuilders
{
    public class AirExportJobBuilder : IJobBuilder
    {
        protected IUnityContainer UnityContainer { get; private set; }


        #region IJobBuilder Members

        public string Title
        {
            get
            {
                return Resources.AirExportJobBuilderTitle;
            }
        }

        public Image Icon
        {
            get
            {
                return Resources.Air_Export;
            }
        }

        public string DetailPresenterKey
        {
            get
            {
                return "jobDetailPresenter://exportAir";
            }
        }

        public TypeOfJob TypeOfJob
        {
            get
            {
                return TypeOfJob.AirExport;
            }
        }

        public AirExportJobBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;    
        }
       
        /// <summary>
        /// The guard makes the method idempotent: once JobType is set, later calls change nothing,
        /// so the tasks are not added a second time to the same header.
        /// </summary>
        public void BuildJob(JobHeader jobHeader, IPersistenceController persistenceController)
        {
            if (!jobHeader.JobType.IsBusinessObjectNull())
                return;
            jobHeader.JobType = JobTypeDataRow.AirExport(jobHeader.PersistenceManager);

            this.SetupTasks(jobHeader, persistenceController);
        }

        public void BuildJob(JobHeader jobHeader, IPersistenceController persistenceController, object objectToCreateJobFrom)
        {
            this.BuildJob(jobHeader, persistenceController);

            // These checks run one after another, not as else-if. A null-business-object return
            // leaves the whole method, so for example a null Shipment also skips the
            // ICdsDeclaration step further down.
            if (objectToCreateJobFrom is Shipment)
            {
                var shipment = objectToCreateJobFrom as Shipment;
                if (shipment.IsBusinessObjectNull()) 
                    return;

                UnityContainer.Resolve<IJobPopulator<Shipment>>().BuildJob(jobHeader, shipment);
            }

            if (objectToCreateJobFrom is Declaration)
            {
                var declaration = objectToCreateJobFrom as Declaration;
                if (declaration.IsBusinessObjectNull())
                    return;

                UnityContainer.Resolve<IJobPopulator<Declaration>>().BuildJob(jobHeader, declaration);
            }

            // The as-cast gives null for any other type, so this step runs only for CDS
            // declarations. Unlike the branches above, only a null reference skips it, and this
            // populator also receives the persistence controller.
            var declarationItem = objectToCreateJobFrom as ICdsDeclaration;
            if (declarationItem != null)
            {
                UnityContainer.Resolve<CYRETIX.Sequoia.Client.Job.JobBuilders.DomainObjectJobPopulator.IJobPopulator<ICdsDeclaration>>().BuildJob(jobHeader, declarationItem, persistenceController);
            }
        }
        #endregion

        #region Implementation of IPageBuilder

        /// <summary>
        /// The orders 1, 100 and 400 place shipment, customs and costing. The costing task is added
        /// only when a validator is registered and it allows the task. Otherwise the job gets two
        /// tasks, or fewer if a key is not found in SetupTask.
        /// </summary>
        private void SetupTasks(JobHeader jobHeader, IPersistenceController persistenceController)
        {
            SetupTask(jobHeader, "jobTask://shipment", 1, persistenceController);
            SetupTask(jobHeader, "jobTask://exports.air.customsAction", 100, persistenceController);
            if (UnityContainer.IsRegistered<IJobCostingJobTaskValidator>() &&
                UnityContainer.Resolve<IJobCostingJobTaskValidator>().CanJobCostingTaskBeAdded())
                SetupTask(jobHeader, "jobTask://jobCosting", 400, persistenceController);

        }

        /// <summary>
        /// The JobTask is found by key through the controller. If the key matches nothing, the
        /// result is a null business object and no status row is added to the header, without any
        /// error. Otherwise a new task status is linked to that task and given its display order.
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
        /// This is an iterator, so each presenter is resolved only when the sequence is enumerated,
        /// and again on every new enumeration. The order here is the order the pages are yielded.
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
