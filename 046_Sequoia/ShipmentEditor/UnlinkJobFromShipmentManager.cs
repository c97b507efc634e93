using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobService;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public class UnlinkJobFromShipmentManager : IUnlinkJobFromShipmentManager
    {
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private Shipment m_ShipmentRemoved;

        #region DI Services

        public UnlinkJobFromShipmentManager(IMessageBoxService messageBoxService, IValidationDialogService validationDialogService, ISendMessageService sendMessageService, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            MessageBoxService = messageBoxService;
            ValidationDialogService = validationDialogService;
            SendMessageService = sendMessageService;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        protected IMessageBoxService MessageBoxService { get; set; }

        protected IValidationDialogService ValidationDialogService { get; set; }

        protected ISendMessageService SendMessageService { get; set; }

        #endregion DI Services

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        #region Public

        public void UnLinkShipment(JobHeader jobHeader, IPersistenceController persistenceController, Action updateJobDelegate, UnlinkJobFromShipmentDirection unlinkAction)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(((JobHeaderDataRow)jobHeader).Shipment))
            {
                if (unlinkAction == UnlinkJobFromShipmentDirection.UnlinkJobFromShipment)
                {
                    UnlinkJobFromShipment(jobHeader);
                }
                else
                {
                    persistenceController.BeginCheckpoint();

                    bool rollback = true;

                    if (CheckAndRemoveShipment(jobHeader, persistenceController))
                    {
                        rollback = !SaveAndSendMessages(jobHeader, persistenceController);
                    }

                    if (rollback)
                    {
                        persistenceController.RollbackCheckpoint();
                    }
                }
                if (updateJobDelegate != null)
                {
                    updateJobDelegate();
                }
                
            }
        }
        #endregion Public

        #region Private

        ///<summary>
        ///    Save connection between Job and Shipment to database and send Job after 'Link Removed' message 
        ///    Returns Save Change result
        ///</summary>
        private bool SaveAndSendMessages(JobHeader jobHeader, IPersistenceController persistenceController)
        {
            if (persistenceController.SaveChanges())
            {
                SendMessage(jobHeader);
                return true;
            }
            return false;
        }

        private void SendMessage(JobHeader jobHeader)
        {
            if (SendMessageService.Send(jobHeader, "process://process.aftershipmentlinkremoved.job"))
            {
                if (m_ShipmentRemoved != null)
                {
                    SendMessageService.Send(m_ShipmentRemoved, "process://process.afterlinksremoved.shipment");
                    DisassociateJobHeadersFromShipmentViaJobServiceClient(jobHeader);
                }
            }
        }

        private void DisassociateJobHeadersFromShipmentViaJobServiceClient(JobHeader jobHeader)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking Job service to disassociate Job [{0}] from shipment [{1}]", jobHeader.JobReference, m_ShipmentRemoved.ShipmentReference));

                IJobServiceClient jobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();

                var jobId = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(jobHeader.JobHeaderID);

                jobServiceClient.DisassociateJobDucrsFromShipment(jobId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when trying to disassociate job [{0}] from shipment [{1}]. See error logs", jobHeader.JobReference, m_ShipmentRemoved.ShipmentReference).Exception(ex));
                MessageBoxService.Alert("Disassociate job from Shipment", "An unexpected error occurred", "An unexpected error occurred when trying to disassociate job from shipment. If this problem persists, please contact the CYRETIX Helpdesk", DialogIcon.Error);
            }
        }

        ///<summary>
        ///  Checks if shipment is new, if so deletes it. 
        ///  If it exists - check to see if it can be removed from the Job. If so, removes Shipment from the Job but leaves in database.
        ///</summary>
        private bool CheckAndRemoveShipment(JobHeader jobHeader, IPersistenceController persistenceController)
        {
            m_ShipmentRemoved = null;

            if (((Entity)((JobHeaderDataRow)jobHeader).Shipment).RowState == System.Data.DataRowState.Added)
            {
                return UnlinkNewShipmentFromJob(jobHeader, persistenceController);
            }
            else
            {
                if (!CheckForReasonsShipmentCantBeUnlinkedFromJob(jobHeader))
                {
                    return false;
                }

                if (!ConfirmUnlinkWithUser(jobHeader))
                {
                    return false;
                }

                //Keep reference of shipment removed from job, so can send 'Link Removed' message.
                m_ShipmentRemoved = ((JobHeaderDataRow)jobHeader).Shipment;

                jobHeader.RemoveShipment();
                return true;
            }
        }

        /// <summary>
        /// Check to see if Shipment can be removed from the Job.  
        /// If it can't be removede, warns user of reasons. 
        /// </summary>
        private bool CheckForReasonsShipmentCantBeUnlinkedFromJob(JobHeader jobHeader)
        {
            IEnumerable<IFailedValidationResult> failures = jobHeader.CanRemoveShipment();

            if (failures.Count() == 0)
            {
                return true;
            }

            ValidationDialogService.CheckAndNotify(failures.ToList());
            return false;
        }

        /// <summary>
        /// Ask's user if they want to proceed with Unlinking Shipment from Job.
        /// Returns whether result User choses 'YES' answer
        /// </summary>
        private bool ConfirmUnlinkWithUser(JobHeader jobHeader)
        {
            string unLinkProcessMessage = string.Format(Resources.RemoveShipmentFromJobMessage, ((ShipmentDataRow)((JobHeaderDataRow)jobHeader).Shipment).ShipmentReference);
            return MessageBoxService.PromptQuestion(Resources.RemoveShipmentFromJobDialogCaption, Resources.RemoveShipmentFromJobPrompt, unLinkProcessMessage) == PromptQuestionResult.Yes;
        }

        ///<summary>
        /// Checks that the shipment can be unlinked from the job, unless the shipment is new
        /// Prompts the user and asks them if they are sure that they want to remove the shipment from the job
        /// Removes the shipment from the job
        ///</summary>
        private void UnlinkJobFromShipment(JobHeader jobHeader)
        {
            if (((Entity)((JobHeaderDataRow)jobHeader).Shipment).RowState != System.Data.DataRowState.Added)
            {
                if (!CheckForReasonsShipmentCantBeUnlinkedFromJob(jobHeader))
                {
                    return;
                }
            }

            if (!ConfirmUnlinkWithUser(jobHeader))
            {
                return;
            }

            //Keep reference of shipment removed from job, so can send 'Link Removed' message.
            m_ShipmentRemoved = ((JobHeaderDataRow)jobHeader).Shipment;

            jobHeader.RemoveShipment();
        }

        ///<summary>
        ///  If added new shipment to job, just delete added shipment, don't need to remove shipment from job, (also get database exception if try and remove), just 
        /// delete shipment
        ///</summary>
        private static bool UnlinkNewShipmentFromJob(JobHeader jobHeader, IPersistenceController persistenceController)
        {
            Shipment parentShipment = ((JobHeaderDataRow)jobHeader).Shipment;
            ((JobHeaderDataRow)jobHeader).Shipment = persistenceController.GetNullEntity<Shipment>();
            ((Entity)parentShipment).Delete();
            return true;
        }

        #endregion Private
    }
}
