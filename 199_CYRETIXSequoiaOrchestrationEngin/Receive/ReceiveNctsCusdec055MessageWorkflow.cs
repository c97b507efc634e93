/*
 * Processes an incoming CUSDEC message by running workflow activities in the order they are added,
 * wired with ActivityBind so each step reads another step's output by activity name and property
 * path. The message log is converted first. Then the movement reference number is read from
 * MessageToProcess and used to find the NCTS declaration and movement, whose summaries feed the
 * declaration update, both guarantee-not-valid status changes, the status record and three
 * notifications. Any Exception is caught by the fault handler, which logs it, publishes its
 * message as cusres028Failed and throws it again.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    using System;
    using System.ComponentModel.Design;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;
    using CYRETIX.Common.Extensions;
    using CYRETIX.Sequoia.DirectDataAccess;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts;

    /// <summary>
    /// This workflow processes an incoming NCTS CUSDEC message
    /// </summary>
    public sealed class ReceiveNctsCusdec055MessageWorkflow : BaseEdiMessageWorkflow
    {
        private GetReferenceNumbersFromCusdecMessageActivity GetMrnReferenceNumbersFromCusdecMessage;
        /// <summary>
        /// Its NctsMovementSummary and NctsDeclarationSummary outputs are bound into most later
        /// steps, so it must stay ahead of them in the activity list.
        /// </summary>
        private FindNctsDeclarationAndMovementFromMrnActivity FindNctsDeclarationAndMovementFromMrn;
        private UpdateNctsDeclarationFromResponseActivity UpdateNctsDeclarationFromResponse;
        private PublishGlobalNotificationActivity PublishNotificationActivity;
        private SetNctsDeclarationStatusActivity SetNctsDeclarationStatusDeclarationGuaranteeNotValid;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private FaultHandlerActivity FaultHandler;
        private FaultHandlersActivity FaultHandlers;
        private PublishGlobalNotificationActivity PublishErrorNotification;
        private SetNctsStatusOnMovementActivity SetNctsStatusOnMovement;
        private PublishGlobalNotificationActivity PublishNctsMovementUpdate;
        /// <summary>
        /// Throws the caught fault again with its own type, so the workflow still faults after
        /// logging and notifying.
        /// </summary>
        private ThrowActivity ThrowAfterLogging;
        private RecordNctsStatusChangedActivity RecordNctsStatusChanged;
        private PublishNctsMovementStatusContentActivity PublishNctsMovementStatusContentActivity;
        private ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;

        /// <summary>
        /// Available events:
        /// 
        /// cusres028Failed (String: the failure message)
        /// nctsMovementStatusChanged (Complex: NctsMovementSummary:MovementSummary)
        /// nctsDeclarationStatusChanged (Complex: NctsDeclarationSummary:DeclarationSummary)
        /// 
        /// </summary>

        public ReceiveNctsCusdec055MessageWorkflow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Bindings name activities by their Name strings, so renaming an activity requires
        /// changing the bindings that refer to it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind faultBinding = new ActivityBind();
            ActivityBind faultTypeBinding = new ActivityBind();
            ActivityBind faultMessageBinding = new ActivityBind();
            ActivityBind loggedFaultBinding = new ActivityBind();
            ActivityBind movementUpdateBinding = new ActivityBind();
            ActivityBind movementStatusContentBinding = new ActivityBind();
            ActivityBind movementIdBinding = new ActivityBind();
            ActivityBind declarationNotificationBinding = new ActivityBind();
            ActivityBind movementStatusBinding = new ActivityBind();
            ActivityBind declarationStatusBinding = new ActivityBind();
            ActivityBind gatewayNameBinding = new ActivityBind();
            ActivityBind declarationUpdateBinding = new ActivityBind();
            ActivityBind responseMessageBinding = new ActivityBind();
            ActivityBind movementReferenceNumberBinding = new ActivityBind();
            ActivityBind cusdecMessageBinding = new ActivityBind();
            ActivityBind messageLogIdBinding = new ActivityBind();
            this.ThrowAfterLogging = new ThrowActivity();
            this.PublishErrorNotification = new PublishGlobalNotificationActivity();
            this.EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.PublishNctsMovementUpdate = new PublishGlobalNotificationActivity();
            this.PublishNctsMovementStatusContentActivity = new PublishNctsMovementStatusContentActivity();
            this.RecordNctsStatusChanged = new RecordNctsStatusChangedActivity();
            this.PublishNotificationActivity = new PublishGlobalNotificationActivity();
            this.SetNctsStatusOnMovement = new SetNctsStatusOnMovementActivity();
            this.SetNctsDeclarationStatusDeclarationGuaranteeNotValid = new SetNctsDeclarationStatusActivity();
            this.UpdateNctsDeclarationFromResponse = new UpdateNctsDeclarationFromResponseActivity();
            this.FindNctsDeclarationAndMovementFromMrn = new FindNctsDeclarationAndMovementFromMrnActivity();
            this.GetMrnReferenceNumbersFromCusdecMessage = new GetReferenceNumbersFromCusdecMessageActivity();
            this.ConvertMessageLogToBusinessObjectSummary = new ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // ThrowAfterLogging
            // 
            faultBinding.Name = "FaultHandler";
            faultBinding.Path = "Fault";
            faultTypeBinding.Name = "FaultHandler";
            faultTypeBinding.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, faultBinding);
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, faultTypeBinding);
            // 
            // PublishErrorNotification
            // 
            faultMessageBinding.Name = "FaultHandler";
            faultMessageBinding.Path = "Fault.Message";
            this.PublishErrorNotification.EventName = "cusres028Failed";
            this.PublishErrorNotification.Name = "PublishErrorNotification";
            this.PublishErrorNotification.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, faultMessageBinding);
            // 
            // EnterpriseLibraryLogException
            // 
            loggedFaultBinding.Name = "FaultHandler";
            loggedFaultBinding.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, loggedFaultBinding);
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishErrorNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // PublishNctsMovementUpdate
            // 
            movementUpdateBinding.Name = "FindNctsDeclarationAndMovementFromMrn";
            movementUpdateBinding.Path = "NctsMovementSummary";
            this.PublishNctsMovementUpdate.EventName = "nctsMovementStatusChanged";
            this.PublishNctsMovementUpdate.Name = "PublishNctsMovementUpdate";
            this.PublishNctsMovementUpdate.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, movementUpdateBinding);
            // 
            // PublishNctsMovementStatusContentActivity
            // 
            this.PublishNctsMovementStatusContentActivity.Name = "PublishNctsMovementStatusContentActivity";
            movementStatusContentBinding.Name = "FindNctsDeclarationAndMovementFromMrn";
            movementStatusContentBinding.Path = "NctsMovementSummary";
            this.PublishNctsMovementStatusContentActivity.SetBinding(PublishNctsMovementStatusContentActivity.NctsMovementSummaryProperty, movementStatusContentBinding);
            // 
            // RecordNctsStatusChanged
            // 
            this.RecordNctsStatusChanged.Details = "IE055 Message Received";
            movementIdBinding.Name = "FindNctsDeclarationAndMovementFromMrn";
            movementIdBinding.Path = "NctsMovementSummary.Id";
            this.RecordNctsStatusChanged.Name = "RecordNctsStatusChanged";
            this.RecordNctsStatusChanged.Status = "Declaration Guarantee Not Valid";
            this.RecordNctsStatusChanged.SetBinding(RecordNctsStatusChangedActivity.MovementIdProperty, movementIdBinding);
            // 
            // PublishNotificationActivity
            // 
            declarationNotificationBinding.Name = "FindNctsDeclarationAndMovementFromMrn";
            declarationNotificationBinding.Path = "NctsDeclarationSummary";
            this.PublishNotificationActivity.EventName = "nctsDeclarationStatusChanged";
            this.PublishNotificationActivity.Name = "PublishNotificationActivity";
            this.PublishNotificationActivity.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, declarationNotificationBinding);
            // 
            // SetNctsStatusOnMovement
            // 
            this.SetNctsStatusOnMovement.Name = "SetNctsStatusOnMovement";
            movementStatusBinding.Name = "FindNctsDeclarationAndMovementFromMrn";
            movementStatusBinding.Path = "NctsMovementSummary";
            this.SetNctsStatusOnMovement.NctsStatusEnum = NctsStatusEnum.GuaranteeNotValid;
            this.SetNctsStatusOnMovement.SetBinding(SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, movementStatusBinding);
            // 
            // SetNctsDeclarationStatusDeclarationGuaranteeNotValid
            // 
            this.SetNctsDeclarationStatusDeclarationGuaranteeNotValid.Name = "SetNctsDeclarationStatusDeclarationGuaranteeNotValid";
            this.SetNctsDeclarationStatusDeclarationGuaranteeNotValid.NctsDeclarationStatusEnum = NctsDeclarationStatusEnum.DeclarationGuaranteeNotValid;
            declarationStatusBinding.Name = "FindNctsDeclarationAndMovementFromMrn";
            declarationStatusBinding.Path = "NctsDeclarationSummary";
            this.SetNctsDeclarationStatusDeclarationGuaranteeNotValid.SetBinding(SetNctsDeclarationStatusActivity.NctsDeclarationSummaryProperty, declarationStatusBinding);
            // 
            // UpdateNctsDeclarationFromResponse
            // 
            gatewayNameBinding.Name = "ReceiveNctsCusdec055MessageWorkflow";
            gatewayNameBinding.Path = "SourceGateway";
            this.UpdateNctsDeclarationFromResponse.Name = "UpdateNctsDeclarationFromResponse";
            declarationUpdateBinding.Name = "FindNctsDeclarationAndMovementFromMrn";
            declarationUpdateBinding.Path = "NctsDeclarationSummary";
            responseMessageBinding.Name = "ReceiveNctsCusdec055MessageWorkflow";
            responseMessageBinding.Path = "MessageToProcess";
            this.UpdateNctsDeclarationFromResponse.SetBinding(UpdateNctsDeclarationFromResponseActivity.GatewayNameProperty, gatewayNameBinding);
            this.UpdateNctsDeclarationFromResponse.SetBinding(UpdateNctsDeclarationFromResponseActivity.NctsDeclarationSummaryProperty, declarationUpdateBinding);
            this.UpdateNctsDeclarationFromResponse.SetBinding(UpdateNctsDeclarationFromResponseActivity.SourceMessageProperty, responseMessageBinding);
            // 
            // FindNctsDeclarationAndMovementFromMrn
            // 
            movementReferenceNumberBinding.Name = "GetMrnReferenceNumbersFromCusdecMessage";
            movementReferenceNumberBinding.Path = "MovementReferenceNumber";
            this.FindNctsDeclarationAndMovementFromMrn.Name = "FindNctsDeclarationAndMovementFromMrn";
            this.FindNctsDeclarationAndMovementFromMrn.SetBinding(FindNctsDeclarationAndMovementFromMrnActivity.MovementReferenceNumberProperty, movementReferenceNumberBinding);
            // 
            // GetMrnReferenceNumbersFromCusdecMessage
            // 
            this.GetMrnReferenceNumbersFromCusdecMessage.Name = "GetMrnReferenceNumbersFromCusdecMessage";
            cusdecMessageBinding.Name = "ReceiveNctsCusdec055MessageWorkflow";
            cusdecMessageBinding.Path = "MessageToProcess";
            this.GetMrnReferenceNumbersFromCusdecMessage.SetBinding(GetReferenceNumbersFromCusdecMessageActivity.SourceMessageProperty, cusdecMessageBinding);
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            messageLogIdBinding.Name = "ReceiveNctsCusdec055MessageWorkflow";
            messageLogIdBinding.Path = "MessageLogId";
            this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            this.ConvertMessageLogToBusinessObjectSummary.SetBinding(ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, messageLogIdBinding);
            // 
            // ReceiveNctsCusdec055MessageWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(this.GetMrnReferenceNumbersFromCusdecMessage);
            this.Activities.Add(this.FindNctsDeclarationAndMovementFromMrn);
            this.Activities.Add(this.UpdateNctsDeclarationFromResponse);
            this.Activities.Add(this.SetNctsDeclarationStatusDeclarationGuaranteeNotValid);
            this.Activities.Add(this.SetNctsStatusOnMovement);
            this.Activities.Add(this.PublishNotificationActivity);
            this.Activities.Add(this.RecordNctsStatusChanged);
            this.Activities.Add(this.PublishNctsMovementStatusContentActivity);
            this.Activities.Add(this.PublishNctsMovementUpdate);
            this.Activities.Add(this.FaultHandlers);
            this.MessageGroupIdentifier = null;
            this.MessageLogId = new Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "ReceiveNctsCusdec055MessageWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;
        }
    }
}
