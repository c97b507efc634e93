namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    public sealed class SendDepDisassociationMessageWorkflow : BaseBusinessObjectWorkflow
    {
        public SendDepDisassociationMessageWorkflow()
        {
            InitializeComponent();
        }

        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]        
        [System.CodeDom.Compiler.GeneratedCode("","")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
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
            System.Workflow.ComponentModel.ActivityBind activitybind34 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind35 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind36 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind37 = new System.Workflow.ComponentModel.ActivityBind();
            UpdateMessageLogWithWorkflowFailure = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity();
            MessageLogExists = new System.Workflow.Activities.IfElseBranchActivity();
            ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            PublishNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            DoesMessageLogExist = new System.Workflow.Activities.IfElseActivity();
            EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            cancellationHandlerActivity1 = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            SendMessageToGateway = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity();
            LookupBadgeFromPima = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity();
            UpdateOutgoingMessageLogWithMessageDetail = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity();
            SetApplicationReferenceForGateway = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity();
            PopulateDisassociationMessageSpecifyingSenderAndRecipient = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity();
            CreateNewMessageAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity();
            GetJobHeaderFromDepHeader = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetJobHeaderFromDepHeaderActivity();
            GetBadgeFromDepHeader = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetBadgeFromDepHeaderActivity();
            // 
            // activitybind8
            // 
            activitybind8.Name = "CreateNewMessageAndLog";
            activitybind8.Path = "NewMessageLog";
            // 
            // UpdateMessageLogWithWorkflowFailure
            // 
            this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
            this.UpdateMessageLogWithWorkflowFailure.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // MessageLogExists
            // 
            this.MessageLogExists.Activities.Add(this.UpdateMessageLogWithWorkflowFailure);
            ruleconditionreference2.ConditionName = "CheckIfMessageLogExists";
            this.MessageLogExists.Condition = ruleconditionreference2;
            this.MessageLogExists.Name = "MessageLogExists";
            // 
            // activitybind12
            // 
            activitybind12.Name = "FaultHandler";
            activitybind12.Path = "Fault";
            // 
            // activitybind13
            // 
            activitybind13.Name = "FaultHandler";
            activitybind13.Path = "FaultType";
            // 
            // ThrowAfterLogging
            // 
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // activitybind14
            // 
            activitybind14.Name = "FaultHandler";
            activitybind14.Path = "Fault";
            // 
            // PublishNotification
            // 
            this.PublishNotification.EventName = "depDepartureWorkflowFailed";
            this.PublishNotification.Name = "PublishNotification";
            this.PublishNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            // 
            // DoesMessageLogExist
            // 
            this.DoesMessageLogExist.Activities.Add(this.MessageLogExists);
            this.DoesMessageLogExist.Name = "DoesMessageLogExist";
            // 
            // activitybind15
            // 
            activitybind15.Name = "FaultHandler";
            activitybind15.Path = "Fault";
            // 
            // EnterpriseLibraryLogException
            // 
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Critical;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "SendDepDisassociationMessageWorkflow Cancelled";
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.DoesMessageLogExist);
            this.FaultHandler.Activities.Add(this.PublishNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // cancellationHandlerActivity1
            // 
            this.cancellationHandlerActivity1.Activities.Add(this.LogCancellation);
            this.cancellationHandlerActivity1.Name = "cancellationHandlerActivity1";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // activitybind16
            // 
            activitybind16.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind16.Path = "MessageToSend";
            // 
            // activitybind17
            // 
            activitybind17.Name = "SendDepDisassociationMessageWorkflow";
            activitybind17.Path = "DestinationProcessUri.GatewayName";
            // 
            // activitybind18
            // 
            activitybind18.Name = "CreateNewMessageAndLog";
            activitybind18.Path = "NewMessageLog";
            // 
            // activitybind19
            // 
            activitybind19.Name = "CreateNewMessageAndLog";
            activitybind19.Path = "NewMessage";
            // 
            // SendMessageToGateway
            // 
            this.SendMessageToGateway.Name = "SendMessageToGateway";
            activitybind20.Name = "GetBadgeFromDepHeader";
            activitybind20.Path = "SenderDepCode";
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageLogForMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.SenderBadgeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.BuiltMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            // 
            // LookupBadgeFromPima
            // 
            this.LookupBadgeFromPima.CodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Dep;
            // 
            // activitybind21
            // 
            activitybind21.Name = "SendDepDisassociationMessageWorkflow";
            activitybind21.Path = "DestinationProcessUri.GatewayName";
            // 
            // activitybind22
            // 
            activitybind22.Name = "CreateNewMessageAndLog";
            activitybind22.Path = "NewMessage";
            // 
            // activitybind23
            // 
            activitybind23.Name = "CreateNewMessageAndLog";
            activitybind23.Path = "NewMessage.SenderAddress";
            // 
            // LookupBadgeFromPima
            // 
            this.LookupBadgeFromPima.Name = "LookupBadgeFromPima";
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.MessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.PimaAddressProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            // 
            // activitybind24
            // 
            activitybind24.Name = "CreateNewMessageAndLog";
            activitybind24.Path = "NewMessageLog";
            // 
            // activitybind25
            // 
            activitybind25.Name = "CreateNewMessageAndLog";
            activitybind25.Path = "NewMessage";
            // 
            // UpdateOutgoingMessageLogWithMessageDetail
            // 
            this.UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind25)));
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            // 
            // activitybind26
            // 
            activitybind26.Name = "SendDepDisassociationMessageWorkflow";
            activitybind26.Path = "DestinationProcessUri.GatewayName";
            // 
            // activitybind27
            // 
            activitybind27.Name = "CreateNewMessageAndLog";
            activitybind27.Path = "NewMessage";
            // 
            // SetApplicationReferenceForGateway
            // 
            this.SetApplicationReferenceForGateway.Name = "SetApplicationReferenceForGateway";
            this.SetApplicationReferenceForGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind26)));
            this.SetApplicationReferenceForGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind27)));
            // 
            // activitybind28
            // 
            activitybind28.Name = "SendDepDisassociationMessageWorkflow";
            activitybind28.Path = "DestinationProcessUri.GatewayName";
            // 
            // activitybind29
            // 
            activitybind29.Name = "SendDepDisassociationMessageWorkflow";
            activitybind29.Path = "Entity";
            // 
            // activitybind30
            // 
            activitybind30.Name = "CreateNewMessageAndLog";
            activitybind30.Path = "NewMessage";
            // 
            // activitybind31
            // 
            activitybind31.Name = "GetBadgeFromDepHeader";
            activitybind31.Path = "SenderDepCode";
            // 
            // PopulateDisassociationMessageSpecifyingSenderAndRecipient
            // 
            this.PopulateDisassociationMessageSpecifyingSenderAndRecipient.Name = "PopulateDisassociationMessageSpecifyingSenderAndRecipient";
            this.PopulateDisassociationMessageSpecifyingSenderAndRecipient.RecipientCode = "CHFEXP";
            this.PopulateDisassociationMessageSpecifyingSenderAndRecipient.RecipientCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.PimaCode;
            this.PopulateDisassociationMessageSpecifyingSenderAndRecipient.SenderCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Dep;
            this.PopulateDisassociationMessageSpecifyingSenderAndRecipient.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind28)));
            this.PopulateDisassociationMessageSpecifyingSenderAndRecipient.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind30)));
            this.PopulateDisassociationMessageSpecifyingSenderAndRecipient.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.SenderCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind31)));
            this.PopulateDisassociationMessageSpecifyingSenderAndRecipient.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.MessageInformationSourceProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind29)));
            // 
            // activitybind32
            // 
            activitybind32.Name = "SendDepDisassociationMessageWorkflow";
            activitybind32.Path = "DestinationProcessUri";
            // 
            // activitybind33
            // 
            activitybind33.Name = "SendDepDisassociationMessageWorkflow";
            activitybind33.Path = "Entity.Id";
            // 
            // activitybind34
            // 
            activitybind34.Name = "SendDepDisassociationMessageWorkflow";
            activitybind34.Path = "Entity";
            // 
            // CreateNewMessageAndLog
            // 
            this.CreateNewMessageAndLog.Name = "CreateNewMessageAndLog";
            activitybind35.Name = "SendDepDisassociationMessageWorkflow";
            activitybind35.Path = "UserId";
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.DestinationProcessUriProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind32)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntitySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind34)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntityIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind33)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind35)));
            // 
            // activitybind36
            // 
            activitybind36.Name = "SendDepDisassociationMessageWorkflow";
            activitybind36.Path = "Entity";
            // 
            // GetJobHeaderFromDepHeader
            // 
            this.GetJobHeaderFromDepHeader.Name = "GetJobHeaderFromDepHeader";
            this.GetJobHeaderFromDepHeader.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetJobHeaderFromDepHeaderActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind36)));
            // 
            // activitybind37
            // 
            activitybind37.Name = "SendDepDisassociationMessageWorkflow";
            activitybind37.Path = "Entity";
            // 
            // GetBadgeFromDepHeader
            // 
            this.GetBadgeFromDepHeader.Name = "GetBadgeFromDepHeader";
            this.GetBadgeFromDepHeader.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetBadgeFromDepHeaderActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind37)));
            // 
            // SendDepDisassociationMessageWorkflow
            // 
            this.Activities.Add(this.GetBadgeFromDepHeader);
            this.Activities.Add(this.GetJobHeaderFromDepHeader);
            this.Activities.Add(this.CreateNewMessageAndLog);
            this.Activities.Add(this.PopulateDisassociationMessageSpecifyingSenderAndRecipient);
            this.Activities.Add(this.SetApplicationReferenceForGateway);
            this.Activities.Add(this.UpdateOutgoingMessageLogWithMessageDetail);
            this.Activities.Add(this.LookupBadgeFromPima);
            this.Activities.Add(this.SendMessageToGateway);
            this.Activities.Add(this.FaultHandlers);
            this.Activities.Add(this.cancellationHandlerActivity1);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "SendDepDisassociationMessageWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;

        }

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishNotification;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;

        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity SendMessageToGateway;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity LookupBadgeFromPima;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity SetApplicationReferenceForGateway;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity PopulateDisassociationMessageSpecifyingSenderAndRecipient;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity CreateNewMessageAndLog;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetJobHeaderFromDepHeaderActivity GetJobHeaderFromDepHeader;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetBadgeFromDepHeaderActivity GetBadgeFromDepHeader;

        private System.Workflow.ComponentModel.CancellationHandlerActivity cancellationHandlerActivity1;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogCancellation;

        private System.Workflow.Activities.IfElseBranchActivity MessageLogExists;

        private System.Workflow.Activities.IfElseActivity DoesMessageLogExist;

        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;

        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;

        #endregion
    }

}
