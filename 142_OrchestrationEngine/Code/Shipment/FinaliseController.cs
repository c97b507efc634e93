using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.CommonCaching;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Communications;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Messages.CargoImp.Fhl;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ReferenceDataService;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Shipment
{
    /// <summary>
    /// Finalisation infrastructure for the Shipment element
    /// </summary>
    public class FinaliseController
    {
        #region Member Variables...

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private Guid m_WorkflowInstanceId;
        private PersistenceManager m_PersistenceManager;
        private Guid m_UserId;
        private IReferenceDataServiceClient m_ReferenceDataServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;

        #endregion Member Variables...

        #region Constructor...
        /// <summary>
        /// Initialises a new instance of the <see cref="FinaliseController"/> class. 
        /// </summary>
        public FinaliseController(
            IUnityContainer unityContainer,
            MessageCreator messageCreator,
            MessageLogManager messageLogCreator,
            MessageAddressPopulator messageAddressPopulator,
            SendMessageToGateway messageSender,
            IServiceClientFactory serviceClientFactory)
        {
            m_ServiceClientFactory = serviceClientFactory;
            UnityContainer = unityContainer;
            MessageCreator = messageCreator;
            MessageLogCreator = messageLogCreator;
            MessageAddressPopulator = messageAddressPopulator;
            MessageSender = messageSender;
        }
        #endregion Constructor...

        #region Properties...
        /// <summary>
        /// The reference data service client, allowing us to query
        /// the reference data server
        /// </summary>
        protected IReferenceDataServiceClient ReferenceDataServiceClient
        {
            get
            {
                if (m_ReferenceDataServiceClient == null)
                {
                    // Create a client for the reference data service contract
                    m_ReferenceDataServiceClient = m_ServiceClientFactory.GetServiceClient<IReferenceDataServiceClient>();
                }

                return m_ReferenceDataServiceClient;
            }
        }

        /// <summary>
        ///     The stored instance of the unity container initiated within this instance.
        /// </summary>
        protected IUnityContainer UnityContainer { get; private set; }

        /// <summary>
        ///     The stored instance of the message creator initiated within this instance.
        /// </summary>
        protected MessageCreator MessageCreator { get; private set; }

        /// <summary>
        ///     The stored instance of the message log manager initiated within this instance.
        /// </summary>
        protected MessageLogManager MessageLogCreator { get; private set; }

        /// <summary>
        ///     The stored instance of the message address populator initiated within this instance.
        /// </summary>
        protected MessageAddressPopulator MessageAddressPopulator { get; private set; }

        /// <summary>
        ///     The stored instance of the message sender initiated within this instance.
        /// </summary>
        protected SendMessageToGateway MessageSender { get; private set; }

        #endregion Properties...

        #region Methods...
        /// <summary>
        /// Sends the ASSADV (Association Advice) and CIMFHL (Manifest) messages.
        /// </summary>
        /// <param name="shipmentSummary">
        /// The shipment summary to finalise.
        /// </param>
        /// <param name="requestingUserId">
        /// The Globally Unique Identifier of the user who requested the finalisation of the shipment element.
        /// </param>
        /// <param name="workflowInstanceId">
        /// The instance ID of the shipment finalisation workflow in progress.
        /// </param>
        /// <param name="airlineFallbackStatus">
        /// Is the shipment part of a consignment that has been sent by the airline fallback mechanism.
        /// </param>
        /// <param name="badgeSummary">
        /// BusinessObjectSummary for the badge that was used to create the JobHeader.
        /// </param>
        public void Finalise(
            BusinessObjectSummary shipmentSummary,
            Guid requestingUserId,
            Guid workflowInstanceId,
            AirlineFallbackStatus airlineFallbackStatus,
            BusinessObjectSummary badgeSummary)
        {
            m_WorkflowInstanceId = workflowInstanceId;
            m_UserId = requestingUserId;
            SetShipmentStatus(shipmentSummary);

            // Create the persistence manager. This is used to retrieve
            // the business objects for the summaries.
            Logger.Debug("Creating PersistenceManager");
            m_PersistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            // Retrieve the associated declarations for the 
            // requested workflow
            var shipmentQuery = ShipmentQueries.GetShipmentFinalisationEntities(shipmentSummary.Id);
            Logger.DebugFormat("Querying for Shipment [{0}] and related entities", shipmentSummary.Id);
            var shipment = m_PersistenceManager.GetEntity<CYRETIX.Sequoia.BusinessObjectModel.Shipment>(shipmentQuery);

            var declarationSummaries = shipment.JobHeaders
                .SelectMany(job => job.Declarations, (job, declaration) => new
                {
                    job = job,
                    declaration = declaration,
                })
                .Where(d => d.declaration.DeclarationType != DeclarationTypeDataRow.ESD(m_PersistenceManager))
                .Select(d => d.declaration).ToArray();

            Logger.DebugFormat("[{0}] Declarations associated with Shipment [{1}]", declarationSummaries.Length, shipmentSummary.Id);
            Logger.DebugFormat("Accessing DataCache [{0}]", "FinalisationManager");
            var badge = badgeSummary.GetBusinessObject(m_PersistenceManager) as Badge;

            Logger.Debug(x => x.Message("Airline Fallback Status is [{0}]", airlineFallbackStatus));
            if (shipment.ShipmentType == ShipmentTypeDataRow.AirExport(m_PersistenceManager) && airlineFallbackStatus == AirlineFallbackStatus.Enabled)
            {
                // Send the ASSADVs
                SendAssociationMessages(declarationSummaries, badge);
            }
            else
            {
                ClearExistingCacheValues(shipment);
                if (string.IsNullOrEmpty(shipment.MasterUcr))
                    Logger.ErrorFormat("Shipment ({0}) has no MUCR", shipmentSummary.Id);
                // Get the cache manager
                var finalisationCache = DataCacheFactory.Instance.GetDataCache("FinalisationManager", TimeSpan.FromDays(14));

                // Add the Mucr to the cache with a match value to prevent duplicates
                var cacheLockRetryCount = 0;
                while (true)
                {
                    try
                    {
                        Logger.Debug(x => x.Message("Adding entry to DataCache for MUCR [{0}] with cache value [{1}]",
                                                    shipment.MasterUcr, "PROCESS"));

                        if (!finalisationCache.Add(
                            shipment.MasterUcr,
                            "PROCESS",
                            new CacheAddOptions()
                                {
                                    UpdateType = CacheInsertType.UpdateOnlyIfValueMatch,
                                    Match = "PROCESS"
                                }))
                            Logger.Debug(x => x.Message("Cache key [{0}] with value [{1}] already added to the Cache",
                                                        shipment.MasterUcr, "PROCESS"));

                        // Break if we got to this line
                        break;
                    }
                    catch (InvalidOperationException invalidOperation)
                    {
                        if (cacheLockRetryCount >= 4)
                        {
                            Logger.Error(x => x.Message("Failed to get lock on cache after 5 attempts, giving up.").Exception(invalidOperation));
                            throw;
                        }

                        Logger.Warn(x => x.Message("Failed to get lock on cache after {0} attempts, retrying...", cacheLockRetryCount));
                        cacheLockRetryCount++;
                    }
                }

                // Send the ASSADVs and CIMFHL.
                SendAssociationMessages(declarationSummaries, badge);

                if (shipment.ShipmentType != ShipmentTypeDataRow.AirExport(m_PersistenceManager))
                {
                    Logger.DebugFormat("Not sending CIMFHL message as shipment is an ocean export");
                }
                else
                    SendCimfhlMessage(shipmentSummary, shipment);
            }
        }

        private void SendAssociationMessages(IEnumerable<Declaration> declarations, Badge badgeToUse)
        {
            // Generate the necessary ASSADVs
            foreach (var declaration in declarations)
            {
                CreateAndSendAssociationMessage(declaration, badgeToUse);
            }
        }

        private void SendCimfhlMessage(
            BusinessObjectSummary shipmentSummary,
            CYRETIX.Sequoia.BusinessObjectModel.Shipment shipment)
        {
            if (shipment.FhlStatus == 0 || shipment.FhlStatus == 1)
            {
                Logger.DebugFormat("Not sending CIMFHL message as shipment FhlStatus is [{0}]", shipment.FhlStatus);
            }
            else
            {
                // Check to ensure that the shipment can be output
                // as a CIMFHL - the 'ValidateCanSendFhl' method returns
                // a collection of IFailedValidationResults, explaining why
                // it can't send the message.
                IList<IFailedValidationResult> failedValidationResults = shipment.ValidateCanSendFhlMessage().ToList();

                // Check the carrier to ensure the PIMA address exists
                var airCarrier = ReferenceDataServiceClient.GetAirCarrier(shipment.AirCarrier.Code);
                if (airCarrier.SendFhl && string.IsNullOrEmpty(airCarrier.FhlPimaAddress))
                    failedValidationResults.Add(new FailedValidationResult()
                                                    {
                                                        ErrorType = FailedValidationType.Error,
                                                        ErrorMessage = "Missing Air Carrier PIMA address for FHL messages"
                                                    });

                if (failedValidationResults.Any())
                {
                    var errors = new StringBuilder();
                    foreach (var failedValidationResult in failedValidationResults)
                    {
                        errors.Append(failedValidationResult.ErrorMessage);
                        errors.Append(Environment.NewLine);
                    }

                    Logger.DebugFormat("Shipment not valid for CIMFHL message for following reasons: [{0}]", errors.ToString());
                    SetFhlStatusToNotSent(shipmentSummary);
                    return;
                }

                var service = UnityContainer.Resolve<FhlMessageController>();
                service.SendFhlMessage(shipmentSummary, m_UserId, m_WorkflowInstanceId);
            }
        }

        private void SetFhlStatusToNotSent(BusinessObjectSummary shipmentSummary)
        {
            // Create the DDA context and supply it with new status values...
            Logger.Debug("Creating direct data access context");
            var directDataAccessContext = DirectDataAccessFactory.Create();
            Logger.DebugFormat("Setting FhlStatus to 'Not Sent' for Shipment [{0}]", shipmentSummary.Id);
            directDataAccessContext.Shipment(shipmentSummary.Id).FhlStatus((int)Messages.CargoImp.Fhl.FhlStatusEnum.NotSent).FhlStatusDateTime(DateTime.Now).Update();
            Logger.Debug("Saving changes");
            directDataAccessContext.SaveChanges();

            // Publish the event...
            Logger.Debug("Invoking Publisher class to publish 'shipmentStatusUpdate' event");
            UnityContainer.Resolve<Publisher>().PublishToMulticast(
                "shipmentStatusUpdate",
                shipmentSummary);
        }

        private void ClearExistingCacheValues(
            CYRETIX.Sequoia.BusinessObjectModel.Shipment shipment)
        {
            // We must remove any Job References from cache so that if a DEP Badging
            // job is submitted that references one of these jobs, we'll be able to 
            // check that the users station level differs from the original and prevent
            // split badging of a service.
            Logger.DebugFormat("Accessing DataCache [{0}]", "DepDepartureManager");
            var cacheManager = DataCacheFactory.Instance.GetDataCache("DepDepartureManager");
            foreach (JobHeader job in shipment.JobHeaders)
            {
                Logger.DebugFormat("Removing [{0}] from cache", job.JobReference.Trim());
                cacheManager.Remove(job.JobReference.Trim());
            }
        }

        private void SetShipmentStatus(BusinessObjectSummary shipmentSummary)
        {
            // Create the DDA context and supply it with new status values...
            Logger.Debug("Creating direct data access context");
            var directDataAccessContext = DirectDataAccessFactory.Create();
            Logger.DebugFormat("Setting ShipmentState to FinalisationInProgress for Shipment [{0}]", shipmentSummary.Id);
            directDataAccessContext.Shipment(shipmentSummary.Id).ShipmentStateID(ShipmentStateEnum.FinalisationInProgress).Update();
            Logger.Debug("Saving changes");
            directDataAccessContext.SaveChanges();

            // Publish the event...
            Logger.Debug("Invoking Publisher class to publish 'shipmentStatusupdate' event");
            UnityContainer.Resolve<Publisher>().PublishToMulticast(
                "shipmentStatusUpdate",
                shipmentSummary);
        }

        private void CreateAndSendAssociationMessage(
            Declaration declaration,
            Badge badgeToUse)
        {
            var declarationSummary = BusinessObjectSummary.Create(declaration);
            if (badgeToUse.IsBusinessObjectNull())
                throw new InvalidOperationException("No badge code available for association");

            // What gateway (CCI, EMAIL ETC) is this object associated with?
            var gateway = ((GatewayDataRow)badgeToUse.BadgeGateways[0].Gateway).GatewayName;
            Logger.DebugFormat("Using gateway [{0}] for association message", gateway);
            var processUri = new ProcessUri("process://ukcinv.eac." + gateway);

            // Create the message, set the addresses, sender and recipient and log it
            // Although CHIEF can only send ASSADVs, we need to check the Declaration type
            // in order to set the CodeType correctly on the sending piece.
            Logger.DebugFormat("About to create association message for Declaration [{0}]", declaration.DeclarationID);
            var ediMessage = MessageCreator.CreateMessage(processUri, declarationSummary, m_PersistenceManager);
            SetSenderAndRecipient(badgeToUse, processUri, ediMessage);

            // Check for the EMAIL gateway type and alter the message as appropriate
            if (gateway.Equals("EMAIL", StringComparison.InvariantCultureIgnoreCase))
            {
                // ApplicationReference value based on test flag setting
                ediMessage.Unb.ApplicationReference = Settings.Default.EnableEdcsTestGateway
                                                ? "CHIEFTEST"
                                                : "CHIEFLIVE";
            }
            Logger.DebugFormat("About to create messagelog entry for Declaration [{0}]", declaration.DeclarationID);
            var messageLog = MessageLogCreator.CreateOutboundMessageLog(ediMessage, m_PersistenceManager, m_UserId, processUri, declarationSummary, this.m_WorkflowInstanceId);
            Logger.DebugFormat("MessageLog MessageId [{0}] created", messageLog.MessageId);

            // Create the message log summary and send the message.
            var messageLogSummary = BusinessObjectSummary.Create(messageLog);
            MessageSender.Send(
                ediMessage,
                processUri,
                messageLogSummary,
                CodeType.IataSsr);
        }

        private void SetSenderAndRecipient(Badge badge, ProcessUri processUri, IEdiMessage message)
        {
            // Extract the role from the badge.
            var roleCode = badge.Role + badge.UnLocation.ChiefCode;
            Logger.DebugFormat("Using Badge code: {0}", roleCode);

            // Any station except the destination is the user of the Shipment
            MessageAddressPopulator.SetSenderPimaAddress(
                message,
                processUri,
                CodeType.IataSsr,
                roleCode);

            // We always send the association back to mancon
            MessageAddressPopulator.SetRecipientPimaAddress(
                message,
                processUri,
                CodeType.XmlFunction,
                "CHFEXP");
        }
        #endregion Methods...

    }
}
