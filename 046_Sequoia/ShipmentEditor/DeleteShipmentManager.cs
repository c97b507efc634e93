/*
 * Deletes a shipment in a fixed order: validation, user confirmation, import into this manager's
 * own persistence controller, unlinking of every job header, marking the shipment deleted, then
 * the service and local save. After a successful save, process messages go out and
 * ObjectDeletedEvent is published. DeleteShipment sets m_ShipmentIdentifier before anything else,
 * because CanDelete and DoSaveChanges both pass it to the job-costing service. m_JobsToRemove
 * carries the unlinked jobs from RemoveAllShipmentLinks to SendMessages. The job-costing client is
 * created on first use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public class DeleteShipmentManager : IDeleteShipmentManager
    {
        /// <summary>
        /// The logger is named after the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set lazily by the JobCostingServiceClient property, so do not read this field directly.
        /// </summary>
        private IJobCostingServiceClient m_JobCostingServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Reassigned at the start of each DeleteShipment call.
        /// </summary>
        private IEntityIdentifier m_ShipmentIdentifier;

        protected IMessageBoxService MessageBoxService { get; set; }

        protected IPersistenceController PersistenceController { get; set; }

        protected ISendMessageService SendMessageService { get; set; }

        protected IValidationDialogService ValidationDialogService { get; set; }

        protected IEventAggregator EventAggregator { get; set; }

        public DeleteShipmentManager(IMessageBoxService messageBoxService,
                                     IPersistenceControllerService persistenceControllerService,
                                     ISendMessageService sendMessageService,
                                     IValidationDialogService validationDialogService,
                                     IEventAggregator eventAggregator,
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            MessageBoxService = messageBoxService;
            // Each manager owns its own controller, and Dispose releases it.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            SendMessageService = sendMessageService;
            ValidationDialogService = validationDialogService;
            EventAggregator = eventAggregator;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void DeleteShipment(Shipment shipment)
        {
            // Built before CanDelete, because that check already calls the service with it.
            m_ShipmentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(((ShipmentDataRow)shipment).ShipmentID);
            
            if (!CanDelete(shipment))
            {
                return;
            }

            // Choosing not to delete returns before anything has been imported or changed.
            if (MessageBoxService.PromptDelete(Resources.DeleteShipmentPrompt, null, Resources.DeleteShipmentText) == PromptDeleteResult.DontDelete)
            {
                return;
            }

            // All later edits apply to the controller's copy, not to the caller's object.
            Shipment importedShipment = ImportShipment(shipment);

            // One job that refuses to unlink rolls back the whole controller, including links
            // already removed from other jobs.
            if (!RemoveAllShipmentLinks(importedShipment))
            {
                PersistenceController.RejectChanges();
                return;
            }

            importedShipment.DeleteShipment();

            DoSaveChanges(importedShipment);
        }

        private void DoSaveChanges(Shipment shipmentToDelete)
        {
            // With nothing pending, the service delete and the save are skipped and only the
            // deleted event is published.
            if (!PersistenceController.HasChanges)
            {
                RaiseObjectDeletedEvent(shipmentToDelete);
                return;
            }
            
            try
            {
                // The job-costing header is deleted through the service before the local save is
                // attempted.
                JobCostingServiceClient.DeleteJobCostingHeader(m_ShipmentIdentifier);

                if (!PersistenceController.SaveChanges())
                {
                    PersistenceController.RejectChanges();
                    return;
                }

                SendMessages(shipmentToDelete);
            }
            catch (FaultException<JobCostingHeaderValidationFault> jobCostingValidationFault)
            {
                ValidationDialogService.CheckAndNotify(
                    jobCostingValidationFault.Detail.ValidationErrors.Select(x => new FailedValidationResult { ErrorType = FailedValidationType.Error, ErrorMessage = x }),
                    CYRETIX.Sequoia.Client.Core.Properties.Resources.UnableToDeleteCaption);

            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("Unexpected error deleting shipment with ID {0}", shipmentToDelete.ShipmentID)).Exception(ex));
                MessageBoxService.Alert(
                    Resources.UnableToDeleteCaption,
                    Resources.UnableToDeleteShipmentMessage,
                    Resources.UnableToDeleteShipmentExplanation);
            }
            finally
            {
                // The cache for this shipment is expired on every path through the try, whether it
                // succeeded or failed.
                JobCostingServiceClient.ExpireJobCostingCache(m_ShipmentIdentifier);
            }
        }

        /// <summary>
        /// Combines the shipment's own delete rules with one extra error when the job-costing
        /// service reports any reason. For example, two rule failures plus a costing objection give
        /// three results in one dialog. Returns true only when the list is empty.
        /// </summary>
        private bool CanDelete(Shipment shipmentToDelete)
        {
            List<IFailedValidationResult> allValidationResults = shipmentToDelete.CanDelete().ToList();

            if (JobCostingServiceClient.CanDeleteJobCostingHeader(m_ShipmentIdentifier).Any())
            {
                allValidationResults.Add(new FailedValidationResult
                {
                    ErrorType = FailedValidationType.Error,
                    ErrorMessage = Resources.JobCostingRecordPreventsShipmentDeletionErrorMessage,
                });
            }

            if (allValidationResults.Any())
            {
                ValidationDialogService.CheckAndNotify(allValidationResults, CYRETIX.Sequoia.Client.Core.Properties.Resources.UnableToDeleteCaption);
            }

            return !allValidationResults.Any();
        }

        /// <summary>
        /// Sends a message for each unlinked job. The first failed send stops all further sends,
        /// and the deleted event is then not raised either.
        /// </summary>
        private void SendMessages(Shipment shipmentToDelete)
        {
            //release unlinked jobs
            foreach (var job in m_JobsToRemove)
            {
                if (!SendMessageService.Send(job, "process://process.aftershipmentlinkremoved.job"))
                {
                    return;
                }
            }

            // A detached shipment skips the modified message but still raises the deleted event.
            if (shipmentToDelete.RowState != DataRowState.Detached && !SendMessageService.Send(shipmentToDelete, "process://process.modified.shipment"))
            {
                return;
            }
            RaiseObjectDeletedEvent(shipmentToDelete);
        }

        private void RaiseObjectDeletedEvent(Shipment recordToDelete)
        {
            EventAggregator.GetEvent<ObjectDeletedEvent<Shipment>>().Publish(recordToDelete);
        }

        private Shipment ImportShipment(Shipment shipment)
        {
            if (shipment.RowState == DataRowState.Added)//Shipment not in persitence manager
            {
                return shipment;
            }

            PersistenceController.ImportEntities(new List<Entity> { shipment });
            // Fetches by primary key from the data source only and takes the first result, so the
            // returned object belongs to this controller.
            return PersistenceController.FetchEntities<Shipment>(new PrimaryKeyList { shipment.PrimaryKey }, QueryStrategy.DataSourceOnly)[0];
        }

        /// <summary>
        /// Filled by RemoveAllShipmentLinks with each job it unlinked, and read by SendMessages.
        /// </summary>
        private readonly IList<JobHeader> m_JobsToRemove = new List<JobHeader>();

        private IJobCostingServiceClient JobCostingServiceClient
        {
            get
            {
                // Created on first access and reused afterwards.
                return m_JobCostingServiceClient ?? (m_JobCostingServiceClient = m_ServiceClientFactory.GetServiceClient<IJobCostingServiceClient>());
            }
        }

        /// <summary>
        /// Checks each job on its own and unlinks it at once when it has no failures, even if a
        /// later job fails. For example, with three jobs where only the second fails, the first and
        /// third are unlinked and recorded, and the method returns false. All failures appear in
        /// one dialog.
        /// </summary>
        private bool RemoveAllShipmentLinks(Shipment shipment)
        {
            // The loop runs over an array copy, not over JobHeaders itself, while RemoveShipment
            // is called.
            JobHeader[] jobHeaders = ((ShipmentDataRow)shipment).JobHeaders.ToArray();

            var failedValidation = new List<IFailedValidationResult>();

            foreach (JobHeader job in jobHeaders)
            {
                var result = job.CanRemoveShipment().ToList();

                if (!result.Any())
                {
                    m_JobsToRemove.Add(job);
                    job.RemoveShipment();
                }
                else
                {
                    failedValidation.AddRange(result);
                }
            }

            if (failedValidation.Count > 0)
            {
                ValidationDialogService.CheckAndNotify(failedValidation);
            }
            
            return failedValidation.Count == 0;
        }

        public void Dispose()
        {
            // Releases the controller created in the constructor.
            PersistenceController.Dispose();
        }
    }
}
