/*
 * Sends a removal request to the Ccsuk gateway for an agent inventory, chosen by that inventory's
 * customs status. A code activity runs first: it loads the removal from Entity and stores the
 * inventory summary, the customs status code and any job header summary in properties that later
 * activities bind to or test. If the status is blank, CX or EC, the inventory is marked as removal
 * request sent. A message is then created, populated and sent, and a second status is set:
 * transhipment when the message subtype is TSR, otherwise inter-airport. Last, an inventory update
 * notification is published. Any other status only writes a log line. Exceptions are logged,
 * published to the requesting client and rethrown, and cancellation is logged.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Workflow.Activities;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.DirectDataAccess;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using FensaFen.Persistence;
    using BusinessObjectModel;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.EdiMessages.CodeLookup;
    using System.Workflow.ComponentModel;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;

    /// <summary>
    ///  Workflow to send an agent inventory removal to Ccsuk taking into 
    ///  consideration the various customs status codes and removal types
    /// </summary>
    public sealed class AgentInventoryRemovalToCcsukWorkflow : BaseBusinessObjectWorkflow
    {
        #region Activities

        /// <summary>
        /// Handles every Exception; the logging, failure-notification and rethrow activities all
        /// bind to its Fault property.
        /// </summary>
        private FaultHandlerActivity FaultHandler;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private FaultHandlersActivity FaultHandlers;
        private PublishNotificationActivity PublishSendAgentInventoryRemovalToCcsukFailed;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private CodeActivity RetrieveAgentInventoryFromRemovalSummary;
        /// <summary>
        /// Has no condition, so it acts as the else branch of CheckCustomsStatus and runs only when
        /// the blank/CX/EC test fails.
        /// </summary>
        private IfElseBranchActivity CustomsStatusProhibitsRemoval;
        private IfElseBranchActivity CustomsStatusIsBlankOrCx;
        private IfElseActivity CheckCustomsStatus;
        private EnterpriseLibraryLogTextActivity LogMessageNotSentDueToCustomsStatus;
        private UpdateAgentInventoryStatusActivity UpdateAgentInventoryStatusToRemovalRequestSent;
        private CreateNewMessageAndLogActivity CreateCusdecMessage;
        private PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity PopulateCusdecMessage;
        private UpdateAgentInventoryStatusActivity UpdateAgentInventoryToInterAirportRemovalRequestSent;
        private UpdateAgentInventoryStatusActivity UpdateAgentInventoryToTranshipmentRemovalRequestSent;
        /// <summary>
        /// Has no condition, so every removal that is not TSR is treated as inter-airport.
        /// </summary>
        private IfElseBranchActivity RemovalIsInterAirport;
        private IfElseBranchActivity RemovalIsTranshipment;
        private IfElseActivity CheckRemovalType;
        /// <summary>
        /// Its message, built message and log inputs are bound to PopulateCusdecMessage outputs, so
        /// it must stay after that activity in the branch.
        /// </summary>
        private SendMessageToCcsukAndLogActivity SendMessageToCcsuk;
        private PublishGlobalNotificationActivity PublishAgentInventoryUpdated;
        private ThrowActivity ThrowAfterLogging;
        private CancellationHandlerActivity CancellationHandler;

        #endregion

        #region Properties

        /// <summary>
        ///  Gets the agent inventory's CustomsStatus Code
        /// </summary>
        public string CustomsStatusCode { get; private set; }

        /// <summary>
        ///  Gets the agent inventory summary
        /// </summary>
        public BusinessObjectSummary AgentInventorySummary { get; private set; }

        /// <summary>
        ///  Gets a value indicating whether or not a removal
        ///  is associated to a job or not
        /// </summary>
        public bool IsJobAssociated { get; private set; }

        /// <summary>
        ///  Gets the job header summary
        /// </summary>
        public BusinessObjectSummary JobHeaderSummary { get; private set; }

        #endregion

        /// <summary>
        /// Initializes a new instance of the AgentInventoryRemovalToCcsukWorkflow class
        /// </summary>
        public AgentInventoryRemovalToCcsukWorkflow()
        {
            // Also sets DestinationProcessUri, Entity, RequestingClient and UserId to empty
            // values, so callers must assign them after construction.
            this.InitializeComponent();
        }

        /// <summary>
        ///  Produces an agent inventory instance from the removal summary associated with the workflow
        /// </summary>
        /// <param name="sender">Sender which triggered event</param>
        /// <param name="e">Event arguments</param>
        private void GetAgentInventoryFromRemoval(object sender, EventArgs e)
        {
            PersistenceManager persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            // An 'as' cast gives null when the entity is not a Removal; the guard on the next line
            // receives that value.
            Removal removal = this.Entity.GetBusinessObject(persistenceManager) as Removal;
            Guard.Check.ValidBusinessObject<Removal>(removal);

            AgentInventory agentInventory = removal.AgentInventory;
            Guard.Check.ValidBusinessObject<AgentInventory>(agentInventory);

            // Job properties are set only when the declaration has a job header; otherwise
            // IsJobAssociated stays false and JobHeaderSummary stays null.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(removal.Declaration.JobHeader))
            {
                this.IsJobAssociated = true;

                this.JobHeaderSummary = BusinessObjectSummary.Create(removal.Declaration.JobHeader.JobHeaderID, typeof(JobHeader));
            }

            // The three status-update activities and the agentInventoryUpdate notification all
            // bind to this summary.
            this.AgentInventorySummary = BusinessObjectSummary.Create(agentInventory.AgentInventoryID, typeof(AgentInventory));

            // A null customs status entity becomes an empty string, which the branch condition
            // counts as allowing removal.
            this.CustomsStatusCode = agentInventory.CustomsStatus.IsNullEntity ? string.Empty : agentInventory.CustomsStatus.Code;
        }

        /// <summary>
        ///  Checks if the customs status is blank, CX or EC
        /// </summary>
        /// <param name="sender">Sender which triggered event</param>
        /// <param name="e">Event arguments</param>
        private void IsCustomsStatusBlankOrCx(object sender, ConditionalEventArgs e)
        {
            // Comparisons are exact and case-sensitive, so "cx" or "CX " fails and takes the
            // log-only branch.
            e.Result = this.CustomsStatusCode == string.Empty || this.CustomsStatusCode == "CX" || this.CustomsStatusCode == "EC";
        }

        /// <summary>
        ///  Checks if the removal is a transhipment or not
        /// </summary>
        /// <param name="sender">Sender which triggered event</param>
        /// <param name="e">Event arguments</param>
        private void IsRemovalTranshipment(object sender, ConditionalEventArgs e)
        {
            // The subtype is upper-cased and trimmed first, so " tsr " becomes "TSR" and takes the
            // transhipment branch.
            e.Result = this.DestinationProcessUri.MessageSubTypeName.ToUpper(CultureInfo.InvariantCulture).Trim() == "TSR";
        }

        #region Designer generated code

        /// <summary>
        ///  Builds the activity tree of the workflow
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind interAirportSummaryBind = new ActivityBind();
            ActivityBind interAirportEntityBind = new ActivityBind();
            ActivityBind transhipmentSummaryBind = new ActivityBind();
            ActivityBind transhipmentEntityBind = new ActivityBind();
            CodeCondition transhipmentCondition = new CodeCondition();
            ActivityBind throwFaultBind = new ActivityBind();
            ActivityBind throwFaultTypeBind = new ActivityBind();
            ActivityBind failedClientBind = new ActivityBind();
            ActivityBind failedContentBind = new ActivityBind();
            ActivityBind exceptionToLogBind = new ActivityBind();
            ActivityBind updatedContentBind = new ActivityBind();
            ActivityBind builtMessageBind = new ActivityBind();
            ActivityBind sendMessageLogBind = new ActivityBind();
            ActivityBind messageToSendBind = new ActivityBind();
            ActivityBind informationSourceBind = new ActivityBind();
            ActivityBind populateMessageLogBind = new ActivityBind();
            ActivityBind messageToPopulateBind = new ActivityBind();
            ActivityBind destinationProcessUriBind = new ActivityBind();
            ActivityBind entityIdBind = new ActivityBind();
            ActivityBind entitySummaryBind = new ActivityBind();
            ActivityBind userIdBind = new ActivityBind();
            ActivityBind requestSentSummaryBind = new ActivityBind();
            ActivityBind requestSentEntityBind = new ActivityBind();
            CodeCondition customsStatusCondition = new CodeCondition();
            this.UpdateAgentInventoryToInterAirportRemovalRequestSent = new UpdateAgentInventoryStatusActivity();
            this.UpdateAgentInventoryToTranshipmentRemovalRequestSent = new UpdateAgentInventoryStatusActivity();
            this.RemovalIsInterAirport = new IfElseBranchActivity();
            this.RemovalIsTranshipment = new IfElseBranchActivity();
            this.ThrowAfterLogging = new ThrowActivity();
            this.PublishSendAgentInventoryRemovalToCcsukFailed = new PublishNotificationActivity();
            this.EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
            this.LogMessageNotSentDueToCustomsStatus = new EnterpriseLibraryLogTextActivity();
            this.PublishAgentInventoryUpdated = new PublishGlobalNotificationActivity();
            this.CheckRemovalType = new IfElseActivity();
            this.SendMessageToCcsuk = new SendMessageToCcsukAndLogActivity();
            this.PopulateCusdecMessage = new PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity();
            this.CreateCusdecMessage = new CreateNewMessageAndLogActivity();
            this.UpdateAgentInventoryStatusToRemovalRequestSent = new UpdateAgentInventoryStatusActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.CustomsStatusProhibitsRemoval = new IfElseBranchActivity();
            this.CustomsStatusIsBlankOrCx = new IfElseBranchActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.CancellationHandler = new CancellationHandlerActivity();
            this.CheckCustomsStatus = new IfElseActivity();
            this.RetrieveAgentInventoryFromRemovalSummary = new CodeActivity();

            // UpdateAgentInventoryToInterAirportRemovalRequestSent
            interAirportSummaryBind.Name = "AgentInventoryRemovalToCcsukWorkflow";
            interAirportSummaryBind.Path = "AgentInventorySummary";
            interAirportEntityBind.Name = "AgentInventoryRemovalToCcsukWorkflow";
            interAirportEntityBind.Path = "Entity";
            this.UpdateAgentInventoryToInterAirportRemovalRequestSent.InventoryStatus = InventoryStatusEnum.InterAirportRemovalRequestSent;
            this.UpdateAgentInventoryToInterAirportRemovalRequestSent.Name = "UpdateAgentInventoryToInterAirportRemovalRequestSent";
            this.UpdateAgentInventoryToInterAirportRemovalRequestSent.SetBinding(UpdateAgentInventoryStatusActivity.BusinessObjectProperty, interAirportEntityBind);
            this.UpdateAgentInventoryToInterAirportRemovalRequestSent.SetBinding(UpdateAgentInventoryStatusActivity.AgentInventoryProperty, interAirportSummaryBind);

            // UpdateAgentInventoryToTranshipmentRemovalRequestSent
            transhipmentSummaryBind.Name = "AgentInventoryRemovalToCcsukWorkflow";
            transhipmentSummaryBind.Path = "AgentInventorySummary";
            transhipmentEntityBind.Name = "AgentInventoryRemovalToCcsukWorkflow";
            transhipmentEntityBind.Path = "Entity";
            this.UpdateAgentInventoryToTranshipmentRemovalRequestSent.InventoryStatus = InventoryStatusEnum.TranshipmentRemovalRequestSent;
            this.UpdateAgentInventoryToTranshipmentRemovalRequestSent.Name = "UpdateAgentInventoryToTranshipmentRemovalRequestSent";
            this.UpdateAgentInventoryToTranshipmentRemovalRequestSent.SetBinding(UpdateAgentInventoryStatusActivity.BusinessObjectProperty, transhipmentEntityBind);
            this.UpdateAgentInventoryToTranshipmentRemovalRequestSent.SetBinding(UpdateAgentInventoryStatusActivity.AgentInventoryProperty, transhipmentSummaryBind);

            // RemovalIsInterAirport
            this.RemovalIsInterAirport.Activities.Add(this.UpdateAgentInventoryToInterAirportRemovalRequestSent);
            this.RemovalIsInterAirport.Name = "RemovalIsInterAirport";

            // RemovalIsTranshipment
            this.RemovalIsTranshipment.Activities.Add(this.UpdateAgentInventoryToTranshipmentRemovalRequestSent);
            transhipmentCondition.Condition += new EventHandler<ConditionalEventArgs>(this.IsRemovalTranshipment);
            this.RemovalIsTranshipment.Condition = transhipmentCondition;
            this.RemovalIsTranshipment.Name = "RemovalIsTranshipment";

            // ThrowAfterLogging
            throwFaultBind.Name = "FaultHandler";
            throwFaultBind.Path = "Fault";
            throwFaultTypeBind.Name = "FaultHandler";
            throwFaultTypeBind.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, throwFaultBind);
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, throwFaultTypeBind);

            // PublishSendAgentInventoryRemovalToCcsukFailed
            failedClientBind.Name = "AgentInventoryRemovalToCcsukWorkflow";
            failedClientBind.Path = "RequestingClient";
            failedContentBind.Name = "FaultHandler";
            failedContentBind.Path = "Fault";
            this.PublishSendAgentInventoryRemovalToCcsukFailed.EventName = "sendAgentInventoryRemovalFailed";
            this.PublishSendAgentInventoryRemovalToCcsukFailed.Name = "PublishSendAgentInventoryRemovalToCcsukFailed";
            this.PublishSendAgentInventoryRemovalToCcsukFailed.SetBinding(PublishNotificationActivity.ClientNameProperty, failedClientBind);
            this.PublishSendAgentInventoryRemovalToCcsukFailed.SetBinding(PublishNotificationActivity.ContentToSendProperty, failedContentBind);

            // EnterpriseLibraryLogException
            exceptionToLogBind.Name = "FaultHandler";
            exceptionToLogBind.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, exceptionToLogBind);

            // LogMessageNotSentDueToCustomsStatus
            this.LogMessageNotSentDueToCustomsStatus.LogPriority = Priority.Normal;
            this.LogMessageNotSentDueToCustomsStatus.Name = "LogMessageNotSentDueToCustomsStatus";
            this.LogMessageNotSentDueToCustomsStatus.TextToLog = "Removal request not sent due to Customs Status";

            // PublishAgentInventoryUpdated
            updatedContentBind.Name = "AgentInventoryRemovalToCcsukWorkflow";
            updatedContentBind.Path = "AgentInventorySummary";
            this.PublishAgentInventoryUpdated.EventName = "agentInventoryUpdate";
            this.PublishAgentInventoryUpdated.Name = "PublishAgentInventoryUpdated";
            this.PublishAgentInventoryUpdated.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, updatedContentBind);

            // CheckRemovalType
            this.CheckRemovalType.Activities.Add(this.RemovalIsTranshipment);
            this.CheckRemovalType.Activities.Add(this.RemovalIsInterAirport);
            this.CheckRemovalType.Name = "CheckRemovalType";

            // SendMessageToCcsuk
            builtMessageBind.Name = "PopulateCusdecMessage";
            builtMessageBind.Path = "MessageToSend";
            this.SendMessageToCcsuk.IsMessageTrainingMode = false;
            sendMessageLogBind.Name = "PopulateCusdecMessage";
            sendMessageLogBind.Path = "MessageLogForMessage";
            this.SendMessageToCcsuk.MessageSent = false;
            messageToSendBind.Name = "PopulateCusdecMessage";
            messageToSendBind.Path = "MessageToPopulate";
            this.SendMessageToCcsuk.Name = "SendMessageToCcsuk";
            this.SendMessageToCcsuk.SetBinding(SendMessageToCcsukAndLogActivity.MessageLogForMessageProperty, sendMessageLogBind);
            this.SendMessageToCcsuk.SetBinding(SendMessageToCcsukAndLogActivity.BuiltMessageProperty, builtMessageBind);
            this.SendMessageToCcsuk.SetBinding(SendMessageToCcsukAndLogActivity.MessageToSendProperty, messageToSendBind);

            // PopulateCusdecMessage
            this.PopulateCusdecMessage.DestinationGatewayName = "Ccsuk";
            informationSourceBind.Name = "AgentInventoryRemovalToCcsukWorkflow";
            informationSourceBind.Path = "Entity";
            populateMessageLogBind.Name = "CreateCusdecMessage";
            populateMessageLogBind.Path = "NewMessageLog";
            messageToPopulateBind.Name = "CreateCusdecMessage";
            messageToPopulateBind.Path = "NewMessage";
            this.PopulateCusdecMessage.Name = "PopulateCusdecMessage";
            this.PopulateCusdecMessage.RecipientCodeType = CodeType.CcsukGateway;
            this.PopulateCusdecMessage.SenderCodeType = CodeType.Agent;
            this.PopulateCusdecMessage.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.MessageLogForMessageProperty, populateMessageLogBind);
            this.PopulateCusdecMessage.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.MessageInformationSourceProperty, informationSourceBind);
            this.PopulateCusdecMessage.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.MessageToPopulateProperty, messageToPopulateBind);

            // CreateCusdecMessage
            destinationProcessUriBind.Name = "AgentInventoryRemovalToCcsukWorkflow";
            destinationProcessUriBind.Path = "DestinationProcessUri";
            entityIdBind.Name = "AgentInventoryRemovalToCcsukWorkflow";
            entityIdBind.Path = "Entity.Id";
            entitySummaryBind.Name = "AgentInventoryRemovalToCcsukWorkflow";
            entitySummaryBind.Path = "Entity";
            this.CreateCusdecMessage.Name = "CreateCusdecMessage";
            userIdBind.Name = "AgentInventoryRemovalToCcsukWorkflow";
            userIdBind.Path = "UserId";
            this.CreateCusdecMessage.SetBinding(CreateNewMessageAndLogActivity.DestinationProcessUriProperty, destinationProcessUriBind);
            this.CreateCusdecMessage.SetBinding(CreateNewMessageAndLogActivity.EntitySummaryProperty, entitySummaryBind);
            this.CreateCusdecMessage.SetBinding(CreateNewMessageAndLogActivity.EntityIdProperty, entityIdBind);
            this.CreateCusdecMessage.SetBinding(CreateNewMessageAndLogActivity.UserIdProperty, userIdBind);

            // UpdateAgentInventoryStatusToRemovalRequestSent
            requestSentSummaryBind.Name = "AgentInventoryRemovalToCcsukWorkflow";
            requestSentSummaryBind.Path = "AgentInventorySummary";
            requestSentEntityBind.Name = "AgentInventoryRemovalToCcsukWorkflow";
            requestSentEntityBind.Path = "Entity";
            this.UpdateAgentInventoryStatusToRemovalRequestSent.InventoryStatus = InventoryStatusEnum.RemovalRequestSent;
            this.UpdateAgentInventoryStatusToRemovalRequestSent.Name = "UpdateAgentInventoryStatusToRemovalRequestSent";
            this.UpdateAgentInventoryStatusToRemovalRequestSent.SetBinding(UpdateAgentInventoryStatusActivity.BusinessObjectProperty, requestSentEntityBind);
            this.UpdateAgentInventoryStatusToRemovalRequestSent.SetBinding(UpdateAgentInventoryStatusActivity.AgentInventoryProperty, requestSentSummaryBind);

            // FaultHandler
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishSendAgentInventoryRemovalToCcsukFailed);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";

            // LogCancellation
            this.LogCancellation.LogPriority = Priority.Normal;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The send AgentInventory Removal to Ccsuk workflow was cancelled";

            // CustomsStatusProhibitsRemoval
            this.CustomsStatusProhibitsRemoval.Activities.Add(this.LogMessageNotSentDueToCustomsStatus);
            this.CustomsStatusProhibitsRemoval.Name = "CustomsStatusProhibitsRemoval";

            // CustomsStatusIsBlankOrCx
            this.CustomsStatusIsBlankOrCx.Activities.Add(this.UpdateAgentInventoryStatusToRemovalRequestSent);
            this.CustomsStatusIsBlankOrCx.Activities.Add(this.CreateCusdecMessage);
            this.CustomsStatusIsBlankOrCx.Activities.Add(this.PopulateCusdecMessage);
            this.CustomsStatusIsBlankOrCx.Activities.Add(this.SendMessageToCcsuk);
            this.CustomsStatusIsBlankOrCx.Activities.Add(this.CheckRemovalType);
            this.CustomsStatusIsBlankOrCx.Activities.Add(this.PublishAgentInventoryUpdated);
            customsStatusCondition.Condition += new EventHandler<ConditionalEventArgs>(this.IsCustomsStatusBlankOrCx);
            this.CustomsStatusIsBlankOrCx.Condition = customsStatusCondition;
            this.CustomsStatusIsBlankOrCx.Name = "CustomsStatusIsBlankOrCx";

            // FaultHandlers
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";

            // CancellationHandler
            this.CancellationHandler.Activities.Add(this.LogCancellation);
            this.CancellationHandler.Name = "CancellationHandler";

            // CheckCustomsStatus
            this.CheckCustomsStatus.Activities.Add(this.CustomsStatusIsBlankOrCx);
            this.CheckCustomsStatus.Activities.Add(this.CustomsStatusProhibitsRemoval);
            this.CheckCustomsStatus.Name = "CheckCustomsStatus";

            // RetrieveAgentInventoryFromRemovalSummary
            this.RetrieveAgentInventoryFromRemovalSummary.Name = "RetrieveAgentInventoryFromRemovalSummary";
            this.RetrieveAgentInventoryFromRemovalSummary.ExecuteCode += new EventHandler(this.GetAgentInventoryFromRemoval);

            // AgentInventoryRemovalToCcsukWorkflow
            this.Activities.Add(this.RetrieveAgentInventoryFromRemovalSummary);
            this.Activities.Add(this.CheckCustomsStatus);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "AgentInventoryRemovalToCcsukWorkflow";
            this.RequestingClient = null;
            this.UserId = Guid.Empty;
            this.CanModifyActivities = false;
        }

        #endregion
    }
}
