namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    partial class SendNctsDeclarationCancellationWorkflow
    {
        #region Designer generated code

        /// <summary>
        /// This method is required for Visual Studio support.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference rulereference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference rulereference3 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference rulereference4 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind24 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind25 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind26 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind27 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind28 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind29 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind30 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind31 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind32 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind33 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference rulereference5 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind34 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind35 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind36 = new System.Workflow.ComponentModel.ActivityBind();
            this.RecordNctsStatusChanged = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity();
            this.MovementIsAssociated = new System.Workflow.Activities.IfElseBranchActivity();
            this.SetCancellationRequestedFailed = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity();
            this.CheckMovementAssociated = new System.Workflow.Activities.IfElseActivity();
            this.SetCancellationRequestSent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity();
            this.SetMovementStatusCancellationRequested = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity();
            this.MessageNotSent = new System.Workflow.Activities.IfElseBranchActivity();
            this.MessageSent = new System.Workflow.Activities.IfElseBranchActivity();
            this.MovementFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishErrorNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.SetDeclarationCancellationRequestTransmissionFailedStatus = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity();
            this.SetDeclarationStatusCancelled = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity();
            this.CheckDeclarationTransmitted = new System.Workflow.Activities.IfElseActivity();
            this.SendMessageToGateway = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity();
            this.UpdateOutgoingMessageLogWithMessageDetail = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity();
            this.SetApplicationReferenceForGateway = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity();
            this.PopulateEdiMessageFromBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryActivity();
            this.CreateNewMessageAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity();
            this.LockNctsDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.LockOrUnlockNctsDeclarationActivity();
            this.PublishCancellationRequested = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.CheckMovementFound = new System.Workflow.Activities.IfElseActivity();
            this.GetNctsMovementFromNctsDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.GetNctsMovementFromNctsDeclarationActivity();
            this.SetDeclarationStatusCancellationRequested = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity();
            this.EnterpriseLibraryLogCancellationText = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.DeclarationIsInFallback = new System.Workflow.Activities.IfElseBranchActivity();
            this.DeclarationIsNotInFallback = new System.Workflow.Activities.IfElseBranchActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.PublishDeclarationUpdated = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.CheckIfDeclarationInFallback = new System.Workflow.Activities.IfElseActivity();
            this.DetermineFallbackStatus = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.DetermineNctsFallbackStatusActivity();
            // 
            // RecordNctsStatusChanged
            // 
            this.RecordNctsStatusChanged.Details = "IE014 Message sent";
            activitybind2.Name = "GetNctsMovementFromNctsDeclaration";
            activitybind2.Path = "NctsMovementSummary.Id";
            this.RecordNctsStatusChanged.Name = "RecordNctsStatusChanged";
            this.RecordNctsStatusChanged.Status = "Declaration Cancellation Request Transmitted";
            this.RecordNctsStatusChanged.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity.MovementIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // MovementIsAssociated
            // 
            this.MovementIsAssociated.Activities.Add(this.RecordNctsStatusChanged);
            rulereference2.ConditionName = "WasMovementFound";
            this.MovementIsAssociated.Condition = rulereference2;
            this.MovementIsAssociated.Name = "MovementIsAssociated";
            // 
            // SetCancellationRequestedFailed
            // 
            this.SetCancellationRequestedFailed.Name = "SetCancellationRequestedFailed";
            this.SetCancellationRequestedFailed.NctsDeclarationStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsDeclarationStatusEnum.CancellationRequested_Failed;
            activitybind6.Name = "SendNctsDeclarationCancellationWorkflow";
            activitybind6.Path = "Entity";
            this.SetCancellationRequestedFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // CheckMovementAssociated
            // 
            this.CheckMovementAssociated.Activities.Add(this.MovementIsAssociated);
            this.CheckMovementAssociated.Name = "CheckMovementAssociated";
            // 
            // SetCancellationRequestSent
            // 
            this.SetCancellationRequestSent.Name = "SetCancellationRequestSent";
            this.SetCancellationRequestSent.NctsDeclarationStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsDeclarationStatusEnum.CancellationRequested_Success;
            activitybind7.Name = "SendNctsDeclarationCancellationWorkflow";
            activitybind7.Path = "Entity";
            this.SetCancellationRequestSent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // SetMovementStatusCancellationRequested
            // 
            this.SetMovementStatusCancellationRequested.Name = "SetMovementStatusCancellationRequested";
            activitybind8.Name = "GetNctsMovementFromNctsDeclaration";
            activitybind8.Path = "NctsMovementSummary";
            this.SetMovementStatusCancellationRequested.NctsStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsStatusEnum.CancellationRequested;
            this.SetMovementStatusCancellationRequested.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity.NctsMovementSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // MessageNotSent
            // 
            this.MessageNotSent.Activities.Add(this.SetCancellationRequestedFailed);
            this.MessageNotSent.Name = "MessageNotSent";
            // 
            // MessageSent
            // 
            this.MessageSent.Activities.Add(this.SetCancellationRequestSent);
            this.MessageSent.Activities.Add(this.CheckMovementAssociated);
            rulereference3.ConditionName = "MessageSentSuccessfully";
            this.MessageSent.Condition = rulereference3;
            this.MessageSent.Name = "MessageSent";
            // 
            // MovementFound
            // 
            this.MovementFound.Activities.Add(this.SetMovementStatusCancellationRequested);
            rulereference4.ConditionName = "WasMovementFound";
            this.MovementFound.Condition = rulereference4;
            this.MovementFound.Name = "MovementFound";
            // 
            // ThrowAfterLogging
            // 
            activitybind9.Name = "FaultHandler";
            activitybind9.Path = "Fault";
            activitybind10.Name = "FaultHandler";
            activitybind10.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // PublishErrorNotification
            // 
            activitybind11.Name = "FaultHandler";
            activitybind11.Path = "Fault.Message";
            this.PublishErrorNotification.EventName = "cusdec014Failed";
            this.PublishErrorNotification.Name = "PublishErrorNotification";
            this.PublishErrorNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind12.Name = "FaultHandler";
            activitybind12.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // SetDeclarationCancellationRequestTransmissionFailedStatus
            // 
            this.SetDeclarationCancellationRequestTransmissionFailedStatus.Name = "SetDeclarationCancellationRequestTransmissionFailedStatus";
            this.SetDeclarationCancellationRequestTransmissionFailedStatus.NctsDeclarationStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsDeclarationStatusEnum.CancellationRequested_Failed;
            activitybind13.Name = "SendNctsDeclarationCancellationWorkflow";
            activitybind13.Path = "Entity";
            this.SetDeclarationCancellationRequestTransmissionFailedStatus.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // SetDeclarationStatusCancelled
            // 
            this.SetDeclarationStatusCancelled.Name = "SetDeclarationStatusCancelled";
            this.SetDeclarationStatusCancelled.NctsDeclarationStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsDeclarationStatusEnum.Cancelled;
            activitybind14.Name = "SendNctsDeclarationCancellationWorkflow";
            activitybind14.Path = "Entity";
            this.SetDeclarationStatusCancelled.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            // 
            // CheckDeclarationTransmitted
            // 
            this.CheckDeclarationTransmitted.Activities.Add(this.MessageSent);
            this.CheckDeclarationTransmitted.Activities.Add(this.MessageNotSent);
            this.CheckDeclarationTransmitted.Name = "CheckDeclarationTransmitted";
            // 
            // SendMessageToGateway
            // 
            activitybind15.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind15.Path = "MessageToSend";
            activitybind16.Name = "SendNctsDeclarationCancellationWorkflow";
            activitybind16.Path = "DestinationProcessUri.GatewayName";
            activitybind17.Name = "CreateNewMessageAndLog";
            activitybind17.Path = "NewMessageLog";
            activitybind18.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind18.Path = "SourceMessage";
            this.SendMessageToGateway.Name = "SendMessageToGateway";
            activitybind19.Name = "CreateNewMessageAndLog";
            activitybind19.Path = "NewMessage.SenderAddress";
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageLogForMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.SenderBadgeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.BuiltMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            // 
            // UpdateOutgoingMessageLogWithMessageDetail
            // 
            activitybind20.Name = "PopulateEdiMessageFromBusinessObjectSummary";
            activitybind20.Path = "NewMessage";
            activitybind21.Name = "CreateNewMessageAndLog";
            activitybind21.Path = "NewMessageLog";
            this.UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            // 
            // SetApplicationReferenceForGateway
            // 
            activitybind22.Name = "SendNctsDeclarationCancellationWorkflow";
            activitybind22.Path = "DestinationProcessUri.GatewayName";
            activitybind23.Name = "CreateNewMessageAndLog";
            activitybind23.Path = "NewMessage";
            this.SetApplicationReferenceForGateway.Name = "SetApplicationReferenceForGateway";
            this.SetApplicationReferenceForGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            this.SetApplicationReferenceForGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            // 
            // PopulateEdiMessageFromBusinessObjectSummary
            // 
            activitybind24.Name = "SendNctsDeclarationCancellationWorkflow";
            activitybind24.Path = "DestinationProcessUri.GatewayName";
            activitybind25.Name = "SendNctsDeclarationCancellationWorkflow";
            activitybind25.Path = "Entity";
            activitybind26.Name = "CreateNewMessageAndLog";
            activitybind26.Path = "NewMessage";
            this.PopulateEdiMessageFromBusinessObjectSummary.Name = "PopulateEdiMessageFromBusinessObjectSummary";
            this.PopulateEdiMessageFromBusinessObjectSummary.RecipientCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.CustomsOfficeCode;
            this.PopulateEdiMessageFromBusinessObjectSummary.SenderCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.LocationCode;
            this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind26)));
            this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryActivity.MessageInformationSourceProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind25)));
            // 
            // CreateNewMessageAndLog
            // 
            activitybind27.Name = "SendNctsDeclarationCancellationWorkflow";
            activitybind27.Path = "DestinationProcessUri";
            activitybind28.Name = "SendNctsDeclarationCancellationWorkflow";
            activitybind28.Path = "Entity.Id";
            activitybind29.Name = "SendNctsDeclarationCancellationWorkflow";
            activitybind29.Path = "Entity";
            this.CreateNewMessageAndLog.Name = "CreateNewMessageAndLog";
            activitybind30.Name = "SendNctsDeclarationCancellationWorkflow";
            activitybind30.Path = "UserId";
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.DestinationProcessUriProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind27)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntityIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind28)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntitySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind29)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind30)));
            // 
            // LockNctsDeclaration
            // 
            this.LockNctsDeclaration.LockOrUnlock = CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.LockDeclarationEnum.Lock;
            this.LockNctsDeclaration.Name = "LockNctsDeclaration";
            activitybind31.Name = "SendNctsDeclarationCancellationWorkflow";
            activitybind31.Path = "Entity";
            this.LockNctsDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.LockOrUnlockNctsDeclarationActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind31)));
            // 
            // PublishCancellationRequested
            // 
            activitybind32.Name = "SendNctsDeclarationCancellationWorkflow";
            activitybind32.Path = "Entity";
            this.PublishCancellationRequested.EventName = "nctsDeclarationUpdated";
            this.PublishCancellationRequested.Name = "PublishCancellationRequested";
            this.PublishCancellationRequested.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind32)));
            // 
            // CheckMovementFound
            // 
            this.CheckMovementFound.Activities.Add(this.MovementFound);
            this.CheckMovementFound.Name = "CheckMovementFound";
            // 
            // GetNctsMovementFromNctsDeclaration
            // 
            this.GetNctsMovementFromNctsDeclaration.Name = "GetNctsMovementFromNctsDeclaration";
            activitybind33.Name = "SendNctsDeclarationCancellationWorkflow";
            activitybind33.Path = "Entity";
            this.GetNctsMovementFromNctsDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.GetNctsMovementFromNctsDeclarationActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind33)));
            // 
            // SetDeclarationStatusCancellationRequested
            // 
            this.SetDeclarationStatusCancellationRequested.Name = "SetDeclarationStatusCancellationRequested";
            this.SetDeclarationStatusCancellationRequested.NctsDeclarationStatusEnum = CYRETIX.Sequoia.DirectDataAccess.NctsDeclarationStatusEnum.CancellationRequested;
            activitybind34.Name = "SendNctsDeclarationCancellationWorkflow";
            activitybind34.Path = "Entity";
            this.SetDeclarationStatusCancellationRequested.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind34)));
            // 
            // EnterpriseLibraryLogCancellationText
            // 
            this.EnterpriseLibraryLogCancellationText.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Low;
            this.EnterpriseLibraryLogCancellationText.Name = "EnterpriseLibraryLogCancellationText";
            this.EnterpriseLibraryLogCancellationText.TextToLog = "The send Cusdec014 workflow was cancelled";
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.SetDeclarationCancellationRequestTransmissionFailedStatus);
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishErrorNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // DeclarationIsInFallback
            // 
            this.DeclarationIsInFallback.Activities.Add(this.SetDeclarationStatusCancelled);
            this.DeclarationIsInFallback.Name = "DeclarationIsInFallback";
            // 
            // DeclarationIsNotInFallback
            // 
            this.DeclarationIsNotInFallback.Activities.Add(this.SetDeclarationStatusCancellationRequested);
            this.DeclarationIsNotInFallback.Activities.Add(this.GetNctsMovementFromNctsDeclaration);
            this.DeclarationIsNotInFallback.Activities.Add(this.CheckMovementFound);
            this.DeclarationIsNotInFallback.Activities.Add(this.PublishCancellationRequested);
            this.DeclarationIsNotInFallback.Activities.Add(this.LockNctsDeclaration);
            this.DeclarationIsNotInFallback.Activities.Add(this.CreateNewMessageAndLog);
            this.DeclarationIsNotInFallback.Activities.Add(this.PopulateEdiMessageFromBusinessObjectSummary);
            this.DeclarationIsNotInFallback.Activities.Add(this.SetApplicationReferenceForGateway);
            this.DeclarationIsNotInFallback.Activities.Add(this.UpdateOutgoingMessageLogWithMessageDetail);
            this.DeclarationIsNotInFallback.Activities.Add(this.SendMessageToGateway);
            this.DeclarationIsNotInFallback.Activities.Add(this.CheckDeclarationTransmitted);
            rulereference5.ConditionName = "IsDeclarationInFallback";
            this.DeclarationIsNotInFallback.Condition = rulereference5;
            this.DeclarationIsNotInFallback.Name = "DeclarationIsNotInFallback";
            // 
            // CancellationHandler
            // 
            this.CancellationHandler.Activities.Add(this.EnterpriseLibraryLogCancellationText);
            this.CancellationHandler.Name = "CancellationHandler";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // PublishDeclarationUpdated
            // 
            activitybind35.Name = "SendNctsDeclarationCancellationWorkflow";
            activitybind35.Path = "Entity";
            this.PublishDeclarationUpdated.EventName = "nctsDeclarationUpdated";
            this.PublishDeclarationUpdated.Name = "PublishDeclarationUpdated";
            this.PublishDeclarationUpdated.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind35)));
            // 
            // CheckIfDeclarationInFallback
            // 
            this.CheckIfDeclarationInFallback.Activities.Add(this.DeclarationIsNotInFallback);
            this.CheckIfDeclarationInFallback.Activities.Add(this.DeclarationIsInFallback);
            this.CheckIfDeclarationInFallback.Name = "CheckIfDeclarationInFallback";
            // 
            // DetermineFallbackStatus
            // 
            this.DetermineFallbackStatus.Name = "DetermineFallbackStatus";
            activitybind36.Name = "SendNctsDeclarationCancellationWorkflow";
            activitybind36.Path = "Entity";
            this.DetermineFallbackStatus.NctsMovementSummary = null;
            this.DetermineFallbackStatus.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.DetermineNctsFallbackStatusActivity.NctsDeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind36)));
            // 
            // SendNctsDeclarationCancellationWorkflow
            // 
            this.Activities.Add(this.DetermineFallbackStatus);
            this.Activities.Add(this.CheckIfDeclarationInFallback);
            this.Activities.Add(this.PublishDeclarationUpdated);
            this.Activities.Add(this.FaultHandlers);
            this.Activities.Add(this.CancellationHandler);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "SendNctsDeclarationCancellationWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;

        }

        #endregion

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity RecordNctsStatusChangedActivity;
        private System.Workflow.Activities.IfElseBranchActivity DeclarationIsInFallback;
        private System.Workflow.Activities.IfElseBranchActivity DeclarationIsNotInFallback;
        private System.Workflow.Activities.IfElseActivity CheckIfDeclarationInFallback;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity SetDeclarationStatusCancelled;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity SetDeclarationStatusCancellationRequested;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishCancellationRequested;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.LockOrUnlockNctsDeclarationActivity LockNctsDeclaration;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity CreateNewMessageAndLog;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryActivity PopulateEdiMessageFromBusinessObjectSummary;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity SendMessageToGateway;
        private System.Workflow.Activities.IfElseBranchActivity MessageNotSent;
        private System.Workflow.Activities.IfElseBranchActivity MessageSent;
        private System.Workflow.Activities.IfElseActivity CheckDeclarationTransmitted;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity SetCancellationRequestedFailed;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity SetCancellationRequestSent;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishDeclarationUpdated;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.GetNctsMovementFromNctsDeclarationActivity GetNctsMovementFromNctsDeclaration;
        private System.Workflow.Activities.IfElseBranchActivity MovementFound;
        private System.Workflow.Activities.IfElseActivity CheckMovementFound;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsStatusOnMovementActivity SetMovementStatusCancellationRequested;
        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity EnterpriseLibraryLogCancellationText;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishErrorNotification;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.SetNctsDeclarationStatusActivity SetDeclarationCancellationRequestTransmissionFailedStatus;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity SetApplicationReferenceForGateway;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.RecordNctsStatusChangedActivity RecordNctsStatusChanged;
        private System.Workflow.Activities.IfElseBranchActivity MovementIsAssociated;
        private System.Workflow.Activities.IfElseActivity CheckMovementAssociated;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.DetermineNctsFallbackStatusActivity DetermineFallbackStatus;
    }
}
