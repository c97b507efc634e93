using System.Workflow.ComponentModel;
using System.Workflow.Activities;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send {
    partial class SendOfflineEntryWorkflow
    {
        #region Designer generated code
        
        /// <summary>
        /// Builds the activities of the workflow
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.CodeCondition codecondition1 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind35 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind32 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind29 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind41 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind37 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind47 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind46 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind26 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind25 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind40 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind38 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind45 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind44 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind52 = new System.Workflow.ComponentModel.ActivityBind();
            this.UpdateMessageLogWithWorkflowFailure = new UpdateMessageLogWithWorkflowFailureActivity();
            this.MessageLogExists = new System.Workflow.Activities.IfElseBranchActivity();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishExceptionNotification = new PublishNotificationActivity();
            this.DoesMessageLogExist = new System.Workflow.Activities.IfElseActivity();
            this.LogException = new EnterpriseLibraryLogExceptionActivity();
            this.PublishJobLinksUpdate = new PublishEntityIdentiferActivity();
            this.RemoveDeclarationFromJobIfRequired = new UnlinkDeletedDeclarationFromJobActivity();
            this.UpdateAssociatedJobLinkedEntitiesModifiedOn = new UpdateJobLinkedEntitiesModifiedOnActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.DeclarationIsAssociatedWithJob = new System.Workflow.Activities.IfElseBranchActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.SetDeclarationStatusToSubmitted = new UpdateDeclarationStatusActivity();
            this.SendMessageToGateway = new SendMessageToGatewayActivity();
            this.SetApplicationReferenceForGateway = new SetApplicationReferenceForGatewayActivity();
            this.LookupBadgeFromPima = new LookupBadgeFromPimaActivity();
            this.UpdateOutgoingMessageLogWithMessageDetail = new UpdateOutgoingMessageLogWithMessageDetailActivity();
            this.PopulateCusdecDecMessageFromDeclaration = new PopulateEdiMessageFromBusinessObjectSummaryActivity();
            this.CreateNewCusdecMessageAndLog = new CreateNewMessageAndLogActivity();
            this.UpdateAssociatedJobWithDeclarationSent = new System.Workflow.Activities.IfElseActivity();
            // 
            // UpdateMessageLogWithWorkflowFailure
            // 
            activitybind8.Name = "CreateNewCusdecMessageAndLog";
            activitybind8.Path = "NewMessageLog";
            this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
            this.UpdateMessageLogWithWorkflowFailure.SetBinding(UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, activitybind8);
            // 
            // MessageLogExists
            // 
            this.MessageLogExists.Activities.Add(this.UpdateMessageLogWithWorkflowFailure);
            ruleconditionreference1.ConditionName = "CheckIfMessageLogExists";
            this.MessageLogExists.Condition = ruleconditionreference1;
            this.MessageLogExists.Name = "MessageLogExists";
            // 
            // ThrowAfterLogging
            // 
            activitybind4.Name = "FaultHandler";
            activitybind4.Path = "Fault";
            activitybind5.Name = "FaultHandler";
            activitybind5.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, activitybind4);
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, activitybind5);
            // 
            // PublishExceptionNotification
            // 
            activitybind14.Name = "SendOfflineEntryWorkflow";
            activitybind14.Path = "RequestingClient";
            activitybind11.Name = "FaultHandler";
            activitybind11.Path = "Fault.Message";
            this.PublishExceptionNotification.EventName = "oleDeclarationFailed";
            this.PublishExceptionNotification.Name = "PublishExceptionNotification";
            this.PublishExceptionNotification.SetBinding(PublishNotificationActivity.ClientNameProperty, activitybind14);
            this.PublishExceptionNotification.SetBinding(PublishNotificationActivity.ContentToSendProperty, activitybind11);
            // 
            // DoesMessageLogExist
            // 
            this.DoesMessageLogExist.Activities.Add(this.MessageLogExists);
            this.DoesMessageLogExist.Name = "DoesMessageLogExist";
            // 
            // LogException
            // 
            activitybind7.Name = "FaultHandler";
            activitybind7.Path = "Fault";
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind7);
            // 
            // PublishJobLinksUpdate
            // 
            activitybind3.Name = "SendOfflineEntryWorkflow";
            activitybind3.Path = "JobHeaderSummary";
            this.PublishJobLinksUpdate.EventName = "jobLinksUpdate";
            this.PublishJobLinksUpdate.Name = "PublishJobLinksUpdate";
            this.PublishJobLinksUpdate.SetBinding(PublishEntityIdentiferActivity.ContentToSendProperty, activitybind3);
            // 
            // RemoveDeclarationFromJobIfRequired
            // 
            activitybind23.Name = "SendOfflineEntryWorkflow";
            activitybind23.Path = "Entity";
            this.RemoveDeclarationFromJobIfRequired.Name = "RemoveDeclarationFromJobIfRequired";
            this.RemoveDeclarationFromJobIfRequired.SetBinding(UnlinkDeletedDeclarationFromJobActivity.DeclarationSummaryProperty, activitybind23);
            // 
            // UpdateAssociatedJobLinkedEntitiesModifiedOn
            // 
            activitybind19.Name = "SendOfflineEntryWorkflow";
            activitybind19.Path = "JobHeaderSummary";
            this.UpdateAssociatedJobLinkedEntitiesModifiedOn.Name = "UpdateAssociatedJobLinkedEntitiesModifiedOn";
            this.UpdateAssociatedJobLinkedEntitiesModifiedOn.PreventJobUpdateModifiedOn = false;
            this.UpdateAssociatedJobLinkedEntitiesModifiedOn.SetBinding(UpdateJobLinkedEntitiesModifiedOnActivity.JobHeaderSummaryProperty, activitybind19);
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.LogException);
            this.FaultHandler.Activities.Add(this.DoesMessageLogExist);
            this.FaultHandler.Activities.Add(this.PublishExceptionNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = Priority.Normal;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "SendOfflineEntryWorkflow cancellation";
            // 
            // DeclarationIsAssociatedWithJob
            // 
            this.DeclarationIsAssociatedWithJob.Activities.Add(this.UpdateAssociatedJobLinkedEntitiesModifiedOn);
            this.DeclarationIsAssociatedWithJob.Activities.Add(this.RemoveDeclarationFromJobIfRequired);
            this.DeclarationIsAssociatedWithJob.Activities.Add(this.PublishJobLinksUpdate);
            codecondition1.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.CheckIsDeclarationAssociatedToJob);
            this.DeclarationIsAssociatedWithJob.Condition = codecondition1;
            this.DeclarationIsAssociatedWithJob.Name = "DeclarationIsAssociatedWithJob";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // CancellationHandler
            // 
            this.CancellationHandler.Activities.Add(this.LogCancellation);
            this.CancellationHandler.Name = "CancellationHandler";
            // 
            // SetDeclarationStatusToSubmitted
            // 
            activitybind2.Name = "SendOfflineEntryWorkflow";
            activitybind2.Path = "Entity";
            this.SetDeclarationStatusToSubmitted.DeclarationStatus = DeclarationStatusEnum.DeclarationSubmitted;
            this.SetDeclarationStatusToSubmitted.Name = "SetDeclarationStatusToSubmitted";
            this.SetDeclarationStatusToSubmitted.TerminateWorkflow = false;
            this.SetDeclarationStatusToSubmitted.SetBinding(UpdateDeclarationStatusActivity.DeclarationProperty, activitybind2);
            // 
            // SendMessageToGateway
            // 
            activitybind35.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind35.Path = "MessageToSend";
            activitybind32.Name = "SendOfflineEntryWorkflow";
            activitybind32.Path = "DestinationProcessUri.GatewayName";
            activitybind29.Name = "CreateNewCusdecMessageAndLog";
            activitybind29.Path = "NewMessageLog";
            activitybind22.Name = "CreateNewCusdecMessageAndLog";
            activitybind22.Path = "NewMessage";
            this.SendMessageToGateway.Name = "SendMessageToGateway";
            activitybind41.Name = "LookupBadgeFromPima";
            activitybind41.Path = "Badge";
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.GatewayNameProperty, activitybind32);
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.MessageLogForMessageProperty, activitybind29);
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.SenderBadgeProperty, activitybind41);
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.BuiltMessageProperty, activitybind35);
            this.SendMessageToGateway.SetBinding(SendMessageToGatewayActivity.MessageToSendProperty, activitybind22);
            // 
            // SetApplicationReferenceForGateway
            // 
            activitybind37.Name = "SendOfflineEntryWorkflow";
            activitybind37.Path = "DestinationProcessUri.GatewayName";
            this.SetApplicationReferenceForGateway.Name = "SetApplicationReferenceForGateway";
            activitybind47.Name = "CreateNewCusdecMessageAndLog";
            activitybind47.Path = "NewMessage";
            this.SetApplicationReferenceForGateway.SetBinding(SetApplicationReferenceForGatewayActivity.GatewayNameProperty, activitybind37);
            this.SetApplicationReferenceForGateway.SetBinding(SetApplicationReferenceForGatewayActivity.NewMessageProperty, activitybind47);
            // 
            // LookupBadgeFromPima
            // 
            this.LookupBadgeFromPima.CodeType = CodeType.Port;
            activitybind46.Name = "SendOfflineEntryWorkflow";
            activitybind46.Path = "DestinationProcessUri.GatewayName";
            activitybind17.Name = "CreateNewCusdecMessageAndLog";
            activitybind17.Path = "NewMessage";
            this.LookupBadgeFromPima.Name = "LookupBadgeFromPima";
            activitybind9.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind9.Path = "SourceMessage.SenderAddress";
            this.LookupBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.GatewayNameProperty, activitybind46);
            this.LookupBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.MessageProperty, activitybind17);
            this.LookupBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.PimaAddressProperty, activitybind9);
            // 
            // UpdateOutgoingMessageLogWithMessageDetail
            // 
            activitybind26.Name = "CreateNewCusdecMessageAndLog";
            activitybind26.Path = "NewMessage";
            activitybind25.Name = "CreateNewCusdecMessageAndLog";
            activitybind25.Path = "NewMessageLog";
            this.UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, activitybind26);
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, activitybind25);
            // 
            // PopulateCusdecDecMessageFromDeclaration
            // 
            activitybind15.Name = "SendOfflineEntryWorkflow";
            activitybind15.Path = "DestinationProcessUri.GatewayName";
            activitybind13.Name = "CreateNewCusdecMessageAndLog";
            activitybind13.Path = "NewMessage";
            activitybind40.Name = "SendOfflineEntryWorkflow";
            activitybind40.Path = "Entity";
            this.PopulateCusdecDecMessageFromDeclaration.Name = "PopulateCusdecDecMessageFromDeclaration";
            this.PopulateCusdecDecMessageFromDeclaration.RecipientCodeType = CodeType.Customs;
            this.PopulateCusdecDecMessageFromDeclaration.SenderCodeType = CodeType.Port;
            this.PopulateCusdecDecMessageFromDeclaration.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryActivity.GatewayNameProperty, activitybind15);
            this.PopulateCusdecDecMessageFromDeclaration.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryActivity.NewMessageProperty, activitybind13);
            this.PopulateCusdecDecMessageFromDeclaration.SetBinding(PopulateEdiMessageFromBusinessObjectSummaryActivity.MessageInformationSourceProperty, activitybind40);
            // 
            // CreateNewCusdecMessageAndLog
            // 
            activitybind38.Name = "SendOfflineEntryWorkflow";
            activitybind38.Path = "DestinationProcessUri";
            activitybind45.Name = "SendOfflineEntryWorkflow";
            activitybind45.Path = "Entity.Id";
            activitybind44.Name = "SendOfflineEntryWorkflow";
            activitybind44.Path = "Entity";
            this.CreateNewCusdecMessageAndLog.Name = "CreateNewCusdecMessageAndLog";
            activitybind52.Name = "SendOfflineEntryWorkflow";
            activitybind52.Path = "UserId";
            this.CreateNewCusdecMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.DestinationProcessUriProperty, activitybind38);
            this.CreateNewCusdecMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.EntitySummaryProperty, activitybind44);
            this.CreateNewCusdecMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.EntityIdProperty, activitybind45);
            this.CreateNewCusdecMessageAndLog.SetBinding(CreateNewMessageAndLogActivity.UserIdProperty, activitybind52);
            // 
            // UpdateAssociatedJobWithDeclarationSent
            // 
            this.UpdateAssociatedJobWithDeclarationSent.Activities.Add(this.DeclarationIsAssociatedWithJob);
            this.UpdateAssociatedJobWithDeclarationSent.Name = "UpdateAssociatedJobWithDeclarationSent";
            // 
            // SendOfflineEntryWorkflow
            // 
            this.Activities.Add(this.UpdateAssociatedJobWithDeclarationSent);
            this.Activities.Add(this.CreateNewCusdecMessageAndLog);
            this.Activities.Add(this.PopulateCusdecDecMessageFromDeclaration);
            this.Activities.Add(this.UpdateOutgoingMessageLogWithMessageDetail);
            this.Activities.Add(this.LookupBadgeFromPima);
            this.Activities.Add(this.SetApplicationReferenceForGateway);
            this.Activities.Add(this.SendMessageToGateway);
            this.Activities.Add(this.SetDeclarationStatusToSubmitted);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "SendOfflineEntryWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;

        }

        #endregion

        private UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;
        private IfElseBranchActivity MessageLogExists;
        private ThrowActivity ThrowAfterLogging;
        private PublishNotificationActivity PublishExceptionNotification;
        private IfElseActivity DoesMessageLogExist;
        private EnterpriseLibraryLogExceptionActivity LogException;
        private PublishEntityIdentiferActivity PublishJobLinksUpdate;
        private UnlinkDeletedDeclarationFromJobActivity RemoveDeclarationFromJobIfRequired;
        private UpdateJobLinkedEntitiesModifiedOnActivity UpdateAssociatedJobLinkedEntitiesModifiedOn;
        private FaultHandlerActivity FaultHandler;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private IfElseBranchActivity DeclarationIsAssociatedWithJob;
        private FaultHandlersActivity FaultHandlers;
        private CancellationHandlerActivity CancellationHandler;
        private UpdateDeclarationStatusActivity SetDeclarationStatusToSubmitted;
        private SendMessageToGatewayActivity SendMessageToGateway;
        private SetApplicationReferenceForGatewayActivity SetApplicationReferenceForGateway;
        private LookupBadgeFromPimaActivity LookupBadgeFromPima;
        private UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;
        private PopulateEdiMessageFromBusinessObjectSummaryActivity PopulateCusdecDecMessageFromDeclaration;
        private CreateNewMessageAndLogActivity CreateNewCusdecMessageAndLog;
        private IfElseActivity UpdateAssociatedJobWithDeclarationSent;
    }
}
