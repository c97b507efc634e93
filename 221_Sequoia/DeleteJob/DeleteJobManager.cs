/*
 * Deletes a job header after checking that it may go, then tidies related data held by other
 * services. DeleteJob first stores the job's entity identifier in a field that the later costing
 * and linking calls read. It then runs the checks and a delete prompt, brings the job into this
 * manager's own persistence controller, and marks it deleted. The save runs with the JobHeader and
 * Account validation behaviours detached. On success, the manager publishes ObjectDeletedEvent,
 * deletes the job costing header and sends one modified-declaration message per declaration; on
 * failure, it rolls back and re-attaches the behaviours.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using Microsoft.Practices.Composite.Events;


namespace CYRETIX.Sequoia.Client.Job.DeleteJob
{
    public class DeleteJobManager : IDeleteJobManager, IDisposable
    {
        private IJobCostingServiceClient m_JobCostingServiceClient;
        private IJobServiceClient m_JobServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Each call to DeleteJob overwrites this before CheckJobCanBeDeleted and the costing calls
        /// read it.
        /// </summary>
        private IEntityIdentifier m_JobHeaderIdentifier;
        private readonly ISendMessageService m_SendMessageService;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;

        protected IDeleteDialogService DeleteDialogService { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        public IPersistenceController PersistenceController { get; set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected IValidationDialogService ValidationDialogService { get; set; }

        /// <summary>
        /// The client is created through the factory the first time it is read and reused
        /// afterwards. The two client properties below follow the same pattern.
        /// </summary>
        private IJobCostingServiceClient JobCostingServiceClient
        {
            get
            {
                return m_JobCostingServiceClient ?? (m_JobCostingServiceClient = m_ServiceClientFactory.GetServiceClient<IJobCostingServiceClient>() );
            }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
        }

        private IJobServiceClient JobServiceClient
        {
            get
            {
                return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>());
            }
        }
        

        public DeleteJobManager(  IMessageBoxService messageBoxService,
                                IDeleteDialogService deleteDialogService,
                                IPersistenceControllerService persistenceControllerService,
                                IEventAggregator eventAggregator,
                                IServiceClientFactory serviceClientFactory,
                                IDomainEntitiesProvider domainEntitiesProvider,
                                IValidationDialogService validationDialogService,
                                ISendMessageService sendMessageService)
        {
            MessageBoxService = messageBoxService;
            DeleteDialogService = deleteDialogService;
            EventAggregator = eventAggregator;
            // Each manager gets its own persistence controller. Saving and rejecting here
            // therefore act on the entities imported into this controller.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            ValidationDialogService = validationDialogService;
            m_SendMessageService = sendMessageService;
        }

        public void DeleteJob(JobHeader jobHeader)
        {
            var jobHeaderId = jobHeader.JobHeaderID;
            m_JobHeaderIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(jobHeader.JobHeaderID);

            // The checks and the prompt run before anything is changed, so a refusal or a cancel
            // leaves the job untouched.
            if (!CheckJobCanBeDeleted(jobHeader))
            {
                return;
            }

            // A shipment that was added but never saved is removed on the caller's object before
            // the job is imported.
            if (!jobHeader.Shipment.IsNull() && jobHeader.Shipment.RowState == System.Data.DataRowState.Added)
            {
                jobHeader.Shipment.DeleteShipment();
            }

            JobHeader jobHeaderToDelete = ImportJob(jobHeader);
            // The declaration IDs are captured before Delete because the messages sent after a
            // successful save need them.
            var declarationIds = jobHeaderToDelete.Declarations.Select(x => x.DeclarationID).ToList();
            jobHeaderToDelete.Delete();

            // These behaviours are detached so that JobHeader and Account validation does not run
            // during the save.
            DetachBehaviours();

            try
            {
                // A false result means the save did not go through. Pending changes are rolled
                // back, the validation behaviours come back, and the job's costing cache is
                // expired.
                if (!PersistenceController.SaveChanges())
                {
                    PersistenceController.RejectChanges();
                    AttachBehaviours();
                    JobCostingServiceClient.ExpireJobCostingCache(m_JobHeaderIdentifier);
                }
                else
                {
                    // The follow-up steps run only after a successful save, in this order:
                    // listeners hear of the deletion, the costing header is removed, and each
                    // declaration is announced as modified.
                    EventAggregator.GetEvent<ObjectDeletedEvent<JobHeader>>().Publish(jobHeaderToDelete);
                    JobCostingServiceClient.DeleteJobCostingHeader(m_JobHeaderIdentifier);
                    UpdateDataWarehouseViaSendMessageService(declarationIds);
                }
            }
            catch (FaultException<CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.JobCostingHeaderValidationFault> jter)
            {
                ValidationDialogService.CheckAndNotify(jter.Detail.ValidationErrors.Select(x => new FailedValidationResult { ErrorType = FailedValidationType.Error, ErrorMessage = x }), Resources.UnableToDeleteCaption);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(String.Format("Unexpected error deleting Job Header with ID {0}", jobHeaderId)).Exception(ex));
                MessageBoxService.Alert(Resources.UnableToDeleteCaption, Resources.UnableToDeleteJobHeaderMessage, Resources.UnableToDeleteJobHeaderExplanation);
            }
        }

        private void UpdateDataWarehouseViaSendMessageService(List<Guid> declarationIds)
        {
            // With no declarations nothing is sent. Otherwise one message goes out per ID, so
            // three declarations send three messages.
            if (declarationIds.Any())
            {
                foreach (var declarationId in declarationIds)
                {
                    m_SendMessageService.Send(BusinessObjectSummary.Create(declarationId, typeof(Declaration)), "process://process.modified.declaration");
                }
            }
        }

        /// <summary>
        /// Collects every reason against deletion before showing any, so the user sees them all
        /// together. The reasons are the job's own rules, a blocking costing record, and any linked
        /// CDS or safety and security declarations. Returns true only when the dialog lets the job
        /// through and the user then picks Delete in the prompt.
        /// </summary>
        private bool CheckJobCanBeDeleted(JobHeader jobHeader)
        {
            var validationResults = jobHeader.CanDeleteJob().ToList();
            var jobCostingErrors = JobCostingServiceClient.CanDeleteJobCostingHeader(m_JobHeaderIdentifier);

            if (jobCostingErrors.Any())
            {
                validationResults.Add(new FailedValidationResult { ErrorType = FailedValidationType.Error, ErrorMessage = Resources.JobCostingRecordPreventsJobDeletionErrorMessage });
            }

            IList<IEntityIdentifier> secAndSafDocs = JobServiceClient.GetSafetyAndSecurityDeclarationsLinkedToJob(m_JobHeaderIdentifier);
            IList<IEntityIdentifier> cdsDocs = EntityLinkingServiceClient.GetCdsDeclarationsLinkedToJob(m_JobHeaderIdentifier);

            // A null list from either service counts as no links. A link of either kind adds the
            // same single error.
            if ((cdsDocs != null && cdsDocs.Any()) || (secAndSafDocs != null && secAndSafDocs.Any()))
            {
                validationResults.Add(new FailedValidationResult { ErrorType = FailedValidationType.Error, ErrorMessage = Resources.DeleteJobManagerYouMustRemoveTheCDSDeclarationBeforeDeletingThisJobErrorMessage});
            }
            
            if(!DeleteDialogService.CheckAndNotify(validationResults))
            {
                return false;
            }

            // The prompt names the job by its trimmed reference, so " ABC1 " becomes "job ABC1".
            return MessageBoxService.PromptDelete(String.Format("job {0}", jobHeader.JobReference.Trim())) == PromptDeleteResult.Delete;
        }

        private JobHeader ImportJob(JobHeader jobHeader)
        {
            // An Added job exists only in memory, so there is nothing to fetch, and it is returned
            // as it is.
            if (jobHeader.RowState == System.Data.DataRowState.Added)
                return jobHeader;

            // Any other job is imported into this controller and fetched back by primary key from
            // the data source. The instance that gets deleted is therefore the one this controller
            // holds.
            PersistenceController.ImportEntities(new List<FensaFen.Persistence.Entity>{jobHeader});
            return PersistenceController.FetchEntities<JobHeader>(new FensaFen.Persistence.PrimaryKeyList(jobHeader.PrimaryKey),  FensaFen.Persistence.QueryStrategy.DataSourceOnly)[0];
        }

        private void DetachBehaviours()
        {
            PersistenceController.Behaviours.DetachAll<BusinessObjectValidationPersistenceBehaviour<JobHeader>>();
            //If Job being deleted has a shipment attached to exisitng Account then detach behaviour to stop unwanted validations
            PersistenceController.Behaviours.DetachAll<BusinessObjectValidationPersistenceBehaviour<Account>>();
        }

        /// <summary>
        /// Re-creates the two validation behaviours removed by DetachBehaviours. It is called only
        /// after a failed save.
        /// </summary>
        private void AttachBehaviours()
        {
            PersistenceController.Behaviours.Attach(new BusinessObjectValidationPersistenceBehaviour<JobHeader>());
            PersistenceController.Behaviours.Attach(new BusinessObjectValidationPersistenceBehaviour<Account>());
        }

        public void Dispose()
        {
            
        }

        #region Logger
        /// <summary>
        /// One logging service is shared by the class and named after the declaring type, which is
        /// found through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType); 
        #endregion
    }
}
