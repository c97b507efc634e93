namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;

    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.EdiMessages.CodeLookup;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", MessageId = "Microsoft.Workflow.Compiler.WorkflowCompilerResults.#.ctor(System.CodeDom.Compiler.CompilerResults)", Justification = "Generated Code")]
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", MessageId = "Microsoft.Workflow.Compiler.WorkflowCompilerResults.Dispose", Justification = "Generated Code")]
    [SuppressMessage("Gendarme.Rules.Design", "AlwaysProvideGetInfoPairRule", Justification = "Gendarme can not recognize that BaseWorkflow provides GetInfo")]
    public sealed class SendDepDepartureWorkflow : BaseBusinessObjectWorkflow
    {
        private ProcessUri m_DepartureUri;
        private SendMessageToGatewayActivity SendMessageToGateway;
        private LookupBadgeFromPimaActivity LookupBadgeFromPima;
        private UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;
        private SetApplicationReferenceForGatewayActivity SetApplicationReferenceForGateway;
        private PopulateEdiMessageSpecifyingSenderAndRecipientActivity PopulateUkcinvEdlMessage;
        private GetBadgeFromDepHeaderActivity GetBadgeFromDepHeader;
        private CreateNewMessageAndLogActivity CreateNewMessageAndLog;
        private IfElseBranchActivity MessageIsRequired;
        private IfElseActivity CheckMessageRequired;
        private FaultHandlersActivity FaultHandlers;
        private FaultHandlerActivity FaultHandler;
        private PublishGlobalNotificationActivity PublishNotification;
        private UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private CancellationHandlerActivity cancellationHandlerActivity1;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private IfElseBranchActivity MessageLogExists;
        private IfElseActivity DoesMessageLogExist;
        private ThrowActivity ThrowAfterLogging;
        private CheckDepHeaderToBeDepartedActivity CheckDepHeaderRequiresDeparting;

        public ProcessUri DepartureProcessUri
        {
            get
            {
                return this.m_DepartureUri ?? (this.m_DepartureUri = new ProcessUri(string.Format(CultureInfo.InvariantCulture, "process://ukcinv.edl.{0}", this.DestinationProcessUri.GatewayName.ToLower(CultureInfo.InvariantCulture))));
            }
        }

        public SendDepDepartureWorkflow()
        {
            this.InitializeComponent();
        }

        [DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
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
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind27 = new System.Workflow.ComponentModel.ActivityBind();
            this.UpdateMessageLogWithWorkflowFailure = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity();
            this.MessageLogExists = new System.Workflow.Activities.IfElseBranchActivity();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.DoesMessageLogExist = new System.Workflow.Activities.IfElseActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.SendMessageToGateway = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity();
            this.LookupBadgeFromPima = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity();
            this.UpdateOutgoingMessageLogWithMessageDetail = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity();
            this.SetApplicationReferenceForGateway = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity();
            this.PopulateUkcinvEdlMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity();
            this.GetBadgeFromDepHeader = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetBadgeFromDepHeaderActivity();
            this.CreateNewMessageAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.MessageIsRequired = new System.Workflow.Activities.IfElseBranchActivity();
            this.cancellationHandlerActivity1 = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CheckMessageRequired = new System.Workflow.Activities.IfElseActivity();
            this.CheckDepHeaderRequiresDeparting = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.CheckDepHeaderToBeDepartedActivity();
            // 
            // UpdateMessageLogWithWorkflowFailure
            // 
            activitybind1.Name = "CreateNewMessageAndLog";
            activitybind1.Path = "NewMessageLog";
            this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
            this.UpdateMessageLogWithWorkflowFailure.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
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
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "Fault";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            activitybind3.Name = "FaultHandler";
            activitybind3.Path = "FaultType";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // PublishNotification
            // 
            this.PublishNotification.EventName = "depDepartureWorkflowFailed";
            this.PublishNotification.Name = "PublishNotification";
            activitybind4.Name = "FaultHandler";
            activitybind4.Path = "Fault";
            this.PublishNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // DoesMessageLogExist
            // 
            this.DoesMessageLogExist.Activities.Add(this.MessageLogExists);
            this.DoesMessageLogExist.Name = "DoesMessageLogExist";
            // 
            // EnterpriseLibraryLogException
            // 
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            activitybind5.Name = "FaultHandler";
            activitybind5.Path = "Fault";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // SendMessageToGateway
            // 
            activitybind6.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind6.Path = "MessageToSend";
            activitybind7.Name = "SendDepDepartureWorkflow";
            activitybind7.Path = "DestinationProcessUri.GatewayName";
            activitybind8.Name = "CreateNewMessageAndLog";
            activitybind8.Path = "NewMessageLog";
            activitybind9.Name = "CreateNewMessageAndLog";
            activitybind9.Path = "NewMessage";
            this.SendMessageToGateway.Name = "SendMessageToGateway";
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageLogForMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            activitybind10.Name = "LookupBadgeFromPima";
            activitybind10.Path = "Badge";
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.SenderBadgeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.BuiltMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            // 
            // LookupBadgeFromPima
            // 
            this.LookupBadgeFromPima.CodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.DepartureDestination;
            activitybind11.Name = "SendDepDepartureWorkflow";
            activitybind11.Path = "DestinationProcessUri.GatewayName";
            activitybind12.Name = "PopulateUkcinvEdlMessage";
            activitybind12.Path = "NewMessage";
            this.LookupBadgeFromPima.Name = "LookupBadgeFromPima";
            activitybind13.Name = "PopulateUkcinvEdlMessage";
            activitybind13.Path = "NewMessage.SenderAddress";
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.MessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.PimaAddressProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // UpdateOutgoingMessageLogWithMessageDetail
            // 
            activitybind14.Name = "CreateNewMessageAndLog";
            activitybind14.Path = "NewMessageLog";
            this.UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind15.Name = "PopulateUkcinvEdlMessage";
            activitybind15.Path = "NewMessage";
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            // 
            // SetApplicationReferenceForGateway
            // 
            activitybind16.Name = "SendDepDepartureWorkflow";
            activitybind16.Path = "DestinationProcessUri.GatewayName";
            activitybind17.Name = "CreateNewMessageAndLog";
            activitybind17.Path = "NewMessage";
            this.SetApplicationReferenceForGateway.Name = "SetApplicationReferenceForGateway";
            this.SetApplicationReferenceForGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            this.SetApplicationReferenceForGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            // 
            // PopulateUkcinvEdlMessage
            // 
            activitybind18.Name = "SendDepDepartureWorkflow";
            activitybind18.Path = "DestinationProcessUri.GatewayName";
            activitybind19.Name = "SendDepDepartureWorkflow";
            activitybind19.Path = "Entity";
            this.PopulateUkcinvEdlMessage.Name = "PopulateUkcinvEdlMessage";
            activitybind20.Name = "CreateNewMessageAndLog";
            activitybind20.Path = "NewMessage";
            this.PopulateUkcinvEdlMessage.RecipientCode = "CHFEXP";
            this.PopulateUkcinvEdlMessage.RecipientCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.ChiefExport;
            activitybind21.Name = "GetBadgeFromDepHeader";
            activitybind21.Path = "SenderDepCode";
            this.PopulateUkcinvEdlMessage.SenderCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.DepartureDestination;
            this.PopulateUkcinvEdlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            this.PopulateUkcinvEdlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            this.PopulateUkcinvEdlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.SenderCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            this.PopulateUkcinvEdlMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.MessageInformationSourceProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            // 
            // GetBadgeFromDepHeader
            // 
            activitybind22.Name = "SendDepDepartureWorkflow";
            activitybind22.Path = "Entity";
            this.GetBadgeFromDepHeader.Name = "GetBadgeFromDepHeader";
            this.GetBadgeFromDepHeader.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.GetBadgeFromDepHeaderActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            // 
            // CreateNewMessageAndLog
            // 
            activitybind23.Name = "SendDepDepartureWorkflow";
            activitybind23.Path = "DepartureProcessUri";
            activitybind24.Name = "SendDepDepartureWorkflow";
            activitybind24.Path = "Entity.Id";
            activitybind25.Name = "SendDepDepartureWorkflow";
            activitybind25.Path = "Entity";
            this.CreateNewMessageAndLog.Name = "CreateNewMessageAndLog";
            activitybind26.Name = "SendDepDepartureWorkflow";
            activitybind26.Path = "UserId";
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.DestinationProcessUriProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntitySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind25)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntityIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind26)));
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Normal;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "SendDepDepartureWorkflow Cancelled";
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
            // MessageIsRequired
            // 
            this.MessageIsRequired.Activities.Add(this.CreateNewMessageAndLog);
            this.MessageIsRequired.Activities.Add(this.GetBadgeFromDepHeader);
            this.MessageIsRequired.Activities.Add(this.PopulateUkcinvEdlMessage);
            this.MessageIsRequired.Activities.Add(this.SetApplicationReferenceForGateway);
            this.MessageIsRequired.Activities.Add(this.UpdateOutgoingMessageLogWithMessageDetail);
            this.MessageIsRequired.Activities.Add(this.LookupBadgeFromPima);
            this.MessageIsRequired.Activities.Add(this.SendMessageToGateway);
            ruleconditionreference2.ConditionName = "IsDepHeaderToBeDeparted";
            this.MessageIsRequired.Condition = ruleconditionreference2;
            this.MessageIsRequired.Name = "MessageIsRequired";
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
            // CheckMessageRequired
            // 
            this.CheckMessageRequired.Activities.Add(this.MessageIsRequired);
            this.CheckMessageRequired.Name = "CheckMessageRequired";
            // 
            // CheckDepHeaderRequiresDeparting
            // 
            activitybind27.Name = "SendDepDepartureWorkflow";
            activitybind27.Path = "Entity";
            this.CheckDepHeaderRequiresDeparting.Name = "CheckDepHeaderRequiresDeparting";
            this.CheckDepHeaderRequiresDeparting.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.CheckDepHeaderToBeDepartedActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind27)));
            // 
            // SendDepDepartureWorkflow
            // 
            this.Activities.Add(this.CheckDepHeaderRequiresDeparting);
            this.Activities.Add(this.CheckMessageRequired);
            this.Activities.Add(this.FaultHandlers);
            this.Activities.Add(this.cancellationHandlerActivity1);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "SendDepDepartureWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;

        }
    }
}
