namespace CYRETIX.Sequoia.Api.IntermediaryService.Common.ServiceCommunication
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Linq;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Api.IntermediaryService.Common.Mapping;
    using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;

    /// <summary>
    /// Invokes the API Intermediary Service to create and update Sequoia records.
    /// </summary>
    public class SequoiaApiInvoker : ISequoiaApiInvoker
    {
        /// <summary>
        /// The _logger.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The m_ import declaration communication controller.
        /// </summary>
        private readonly ImportDeclarationCommunication m_ImportDeclarationCommunicationController;

        /// <summary>
        /// The m_ export declaration communication controller.
        /// </summary>
        private readonly ExportDeclarationCommunication m_ExportDeclarationCommunicationController;

        /// <summary>
        /// The m_ job communication controller.
        /// </summary>
        private readonly JobCommunication m_JobCommunicationController;

        /// <summary>
        /// The m_ client communication controller.
        /// </summary>
        private readonly ClientCommunication m_ClientCommunicationController;

        /// <summary>
        /// The m_ shipment communication controller.
        /// </summary>
        private readonly ShipmentCommunication m_ShipmentCommunicationController;

        /// <summary>
        /// The m_ link communication controller.
        /// </summary>
        private readonly LinkCommunication m_LinkCommunicationController;

        /// <summary>
        /// The m_ transaction communication controller.
        /// </summary>
        private readonly TransactionCommunication m_TransactionCommunicationController;

        /// <summary>
        /// Initializes a new instance of the <see cref="SequoiaApiInvoker"/> class.
        /// </summary>
        public SequoiaApiInvoker()
        {
            this.m_ImportDeclarationCommunicationController = new ImportDeclarationCommunication();
            this.m_ExportDeclarationCommunicationController = new ExportDeclarationCommunication();
            this.m_JobCommunicationController = new JobCommunication();
            this.m_ClientCommunicationController = new ClientCommunication();
            this.m_ShipmentCommunicationController = new ShipmentCommunication();
            this.m_LinkCommunicationController = new LinkCommunication();
            this.m_TransactionCommunicationController = new TransactionCommunication();
        }

        /// <summary>
        /// Invokes the Sequoia API Intermediary Service, passing through a collection of API documents to create records from.
        /// </summary>
        /// <param name="sequoiaApiRequests">
        /// The collection of API documents to create records from.
        /// </param>
        /// <param name="intermediaryFormat">
        /// The intermediary format XML Document describing intermediary service information.
        /// </param>
        /// <param name="apiIntermediaryMessageProcessor">
        /// The intermediary service to send the sequoia API documents to.
        /// </param>
        public void InvokeApi(IEnumerable<SequoiaRequest> sequoiaApiRequests, XDocument intermediaryFormat, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor)
        {
            this.InvokeApi(sequoiaApiRequests, intermediaryFormat, apiIntermediaryMessageProcessor, string.Empty);
        }

        /// <summary>
        /// Invokes the Sequoia API Intermediary Service, passing through a collection of API documents to create records from.
        /// </summary>
        /// <param name="sequoiaApiRequests">
        /// The collection of API documents to create records from.
        /// </param>
        /// <param name="intermediaryFormat">
        /// The intermediary format XML Document describing intermediary service information.
        /// </param>
        /// <param name="apiIntermediaryMessageProcessor">
        /// The intermediary service to send the sequoia API documents to.
        /// </param>
        /// <param name="impersonationContext">
        /// The Impersonation Context.
        /// </param>
        public void InvokeApi(IEnumerable<SequoiaRequest> sequoiaApiRequests, XDocument intermediaryFormat, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string impersonationContext)
        {
            Logger.Info("Beginning API communication process.");
            var processingRequirement = this.GetProcessingRequirement(intermediaryFormat);
            Exception handledException = null;

            try
            {
                // We must transactionalise here, commit what has been changed/created and rollback if anything goes wrong. 
                var transactionId = GuidComb.NewComb().ToString();
                Logger.Info(string.Format("Transaction ID: {0}", transactionId));

                switch (processingRequirement)
                {
                    case "XSTOR":
                    case "STORE":
                        this.ProcessStoreRequest(sequoiaApiRequests.ToList(), apiIntermediaryMessageProcessor, transactionId, ref handledException, impersonationContext);
                        break;

                    case "XSEND":
                    case "SEND":
                        this.ProcessStoreAndSendRequest(sequoiaApiRequests.ToList(), apiIntermediaryMessageProcessor, transactionId, ref handledException, impersonationContext);
                        break;

                    default:
                        handledException = new InvalidOperationException(string.Format("Do not understand processing requirement '{0}' in trigger file.", processingRequirement));
                        Logger.Error("Error in InvokeApi():", handledException);
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("An unexpected error occured rolling back the transaction", ex);
                handledException = ex;
            }

            if (handledException != null)
            {
                throw handledException;
            }
        }

        /// <summary>
        /// Sends the cancellation request.
        /// </summary>
        /// <param name="sequoiaApiRequests">
        /// The sequoia api requests.
        /// </param>
        /// <param name="apiIntermediaryMessageProcessor">
        /// The api intermediary message processor.
        /// </param>
        /// <param name="transactionId">
        /// The transaction id.
        /// </param>
        /// <param name="impersonationContext">
        /// The Import Impersonation Context.
        /// </param>
        private void SendCancellationRequest(List<SequoiaRequest> sequoiaApiRequests, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, string impersonationContext)
        {
            this.m_ImportDeclarationCommunicationController.SendDeclarationCancellation(sequoiaApiRequests, apiIntermediaryMessageProcessor, transactionId, impersonationContext);
            this.m_ExportDeclarationCommunicationController.SendDeclarationCancellation(sequoiaApiRequests, apiIntermediaryMessageProcessor, transactionId, impersonationContext);
        }

        /// <summary>
        /// Gets the processing requirement.
        /// </summary>
        /// <param name="xDocument">
        /// The intermediary format XML Document.
        /// </param>
        /// <returns>
        /// A string value.
        /// </returns>
        private string GetProcessingRequirement(XDocument xDocument)
        {
            var element = new XElement(xDocument.Descendants("trigger").First());
            return element.Elements().First(x => x.Name.LocalName == "ProcessingRequirements").Value;
        }

        /// <summary>
        /// Processes the store and send request.
        /// </summary>
        /// <param name="sequoiaApiRequests">
        /// The API requests.
        /// </param>
        /// <param name="apiIntermediaryMessageProcessor">
        /// The CsApi processor.
        /// </param>
        /// <param name="transactionId">
        /// The transaction id.
        /// </param>
        /// <param name="handledException">
        /// The handled exception.
        /// </param>
        /// <param name="impersonationContext">
        /// The impersonation context.
        /// </param>
        private void ProcessStoreAndSendRequest(List<SequoiaRequest> sequoiaApiRequests, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, ref Exception handledException, string impersonationContext)
        {
            Logger.Info("Starting to store and send...");

            // Always send the declarations last due to Sequioa's reliance on relationships between the other entities in palce at the time that declaration are sent. 
            try
            {
                this.Store(sequoiaApiRequests, apiIntermediaryMessageProcessor, transactionId, impersonationContext);
                this.SendEdiMessages(sequoiaApiRequests, apiIntermediaryMessageProcessor, transactionId, impersonationContext);
                this.SendCancellationRequest(sequoiaApiRequests, apiIntermediaryMessageProcessor, transactionId, impersonationContext);

                this.CommitTransaction(apiIntermediaryMessageProcessor, transactionId, impersonationContext);
            }
            catch (Exception ex)
            {
                handledException = ex;
                Logger.Error("Unable to complete transaction - rolling back", ex);
                this.RollbackTransaction(apiIntermediaryMessageProcessor, transactionId, impersonationContext);
            }
        }

        /// <summary>
        /// Processes the store request.
        /// </summary>
        /// <param name="sequoiaApiRequests">
        /// The API requests.
        /// </param>
        /// <param name="apiIntermediaryMessageProcessor">
        /// The CsApi processor.
        /// </param>
        /// <param name="transactionId">
        /// The transaction id.
        /// </param>
        /// <param name="handledException">
        /// The handled exception.
        /// </param>
        /// <param name="impersonationContext">
        /// The impersonation context.
        /// </param>
        private void ProcessStoreRequest(List<SequoiaRequest> sequoiaApiRequests, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, ref Exception handledException, string impersonationContext)
        {
            Logger.Info("Starting to store...");

            try
            {
                this.Store(sequoiaApiRequests, apiIntermediaryMessageProcessor, transactionId, impersonationContext);
                this.CommitTransaction(apiIntermediaryMessageProcessor, transactionId, impersonationContext);
            }
            catch (Exception ex)
            {
                handledException = ex;
                Logger.Error("Unable to complete transaction - rolling back", ex);
                this.RollbackTransaction(apiIntermediaryMessageProcessor, transactionId, impersonationContext);
            }
        }

        /// <summary>
        /// Stores the specified API requests.
        /// </summary>
        /// <param name="sequoiaApiRequests">
        /// The specified API requests.
        /// </param>
        /// <param name="apiIntermediaryMessageProcessor">
        /// The intermediary service.
        /// </param>
        /// <param name="transactionId">
        /// The transaction id.
        /// </param>
        /// <param name="impersonationContext">
        /// The impersonation Context.
        /// </param>
        private void Store(List<SequoiaRequest> sequoiaApiRequests, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, string impersonationContext)
        {
            this.m_ClientCommunicationController.StoreClient(sequoiaApiRequests, apiIntermediaryMessageProcessor, transactionId, impersonationContext);
            var shipmentReference = this.m_ShipmentCommunicationController.StoreShipment(sequoiaApiRequests, apiIntermediaryMessageProcessor, transactionId, impersonationContext);
            var importDeclarationReference = this.m_ImportDeclarationCommunicationController.StoreDeclaration(sequoiaApiRequests, apiIntermediaryMessageProcessor, transactionId, impersonationContext);
            var exportDeclarationReference = this.m_ExportDeclarationCommunicationController.StoreDeclaration(sequoiaApiRequests, apiIntermediaryMessageProcessor, transactionId, impersonationContext);
            var jobReference = this.m_JobCommunicationController.StoreJob(sequoiaApiRequests, apiIntermediaryMessageProcessor, transactionId, impersonationContext);
            var declarationReference = string.IsNullOrEmpty(importDeclarationReference) ? exportDeclarationReference : importDeclarationReference;
            string agentInventoryIdentifier = this.GetAgentInventoryIdentifier(sequoiaApiRequests);
            this.m_LinkCommunicationController.LinkJobAndShipment(jobReference, shipmentReference, apiIntermediaryMessageProcessor, transactionId, impersonationContext);
            this.m_LinkCommunicationController.LinkJobAndDeclaration(jobReference, declarationReference, apiIntermediaryMessageProcessor, transactionId, impersonationContext);
            this.m_LinkCommunicationController.LinkJobAndAgentInventory(jobReference, agentInventoryIdentifier, apiIntermediaryMessageProcessor, transactionId, impersonationContext);
        }

        /// <summary>
        /// Gets the agent inventory identifier.
        /// </summary>
        /// <param name="sequoiaApiRequests">
        /// The API requests.
        /// </param>
        /// <returns>
        /// The agent inventory identifier.
        /// </returns>
        private string GetAgentInventoryIdentifier(List<SequoiaRequest> sequoiaApiRequests)
        {
            var agentInventoryIdentifier = sequoiaApiRequests.Where(x => x.RootSchemaType == SupportedRootSchemaTypes.AgentInventoryIdentifier).DefaultIfEmpty(null).FirstOrDefault();

            if (agentInventoryIdentifier != null)
            {
                return agentInventoryIdentifier.RequestDocument.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Sends the EDI messages.
        /// </summary>
        /// <param name="sequoiaApiRequests">
        /// The API requests.
        /// </param>
        /// <param name="apiIntermediaryMessageProcessor">
        /// The intermediary service.
        /// </param>
        /// <param name="transactionId">
        /// The transaction id.
        /// </param>
        /// <param name="impersonationContext">
        /// The Impersonation Context.
        /// </param>
        private void SendEdiMessages(List<SequoiaRequest> sequoiaApiRequests, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, string impersonationContext)
        {
            this.m_ImportDeclarationCommunicationController.SendDeclaration(sequoiaApiRequests, apiIntermediaryMessageProcessor, transactionId, impersonationContext);
            this.m_ExportDeclarationCommunicationController.SendDeclaration(sequoiaApiRequests, apiIntermediaryMessageProcessor, transactionId, impersonationContext);
        }

        /// <summary>
        /// Commit a transaction.
        /// </summary>
        /// <param name="apiIntermediaryMessageProcessor">
        /// The intermediary service.
        /// </param>
        /// <param name="transactionId">
        /// The transaction id.
        /// </param>
        /// <param name="impersonationContext">
        /// The Impersonation Context.
        /// </param>
        private void CommitTransaction(IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, string impersonationContext)
        {
            this.m_TransactionCommunicationController.Commit(apiIntermediaryMessageProcessor, transactionId, impersonationContext);
        }

        /// <summary>
        /// Rolls back a transaction.
        /// </summary>
        /// <param name="apiIntermediaryMessageProcessor">
        /// The intermediary service.
        /// </param>
        /// <param name="transactionId">
        /// The trnasaction id
        /// </param>
        /// <param name="impersonationContext">
        /// The Impersonation Context
        /// </param>
        private void RollbackTransaction(IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, string impersonationContext)
        {
            this.m_TransactionCommunicationController.Rollback(apiIntermediaryMessageProcessor, transactionId, impersonationContext);
        }
    }
}
