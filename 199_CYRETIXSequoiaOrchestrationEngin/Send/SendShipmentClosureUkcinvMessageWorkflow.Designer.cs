namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    using System;
    using System.ComponentModel.Design;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    
    
    public sealed partial class SendShipmentClosureUkcinvMessageWorkflow : CYRETIX.Sequoia.OrchestrationEngine.Workflows.BaseBusinessObjectWorkflow
    {
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.LogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.faultHandlersActivity1 = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.SendMessageToGateway = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity();
            this.LookupBadgeFromPima = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity();
            this.UpdateOutgoingMessageLogWithMessageDetail = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity();
            this.SetApplicationReferenceForGateway = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity();
            this.PopulateEdiAssociationMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity();
            this.CreateNewMessageAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity();
            this.SetProcessUriForAssociationMessages = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv.SetProcessUriForAssociationMessagesActivity();
            this.GetBadgeToUseForMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.GetBadgeForMucrClosureActivity();
            this.DelaySendingMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Finalisation.MucrClosureDelayActivity();
            // 
            // FaultHandler
            // 
            activitybind1.Name = "FaultHandler";
            activitybind1.Path = "Fault";
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "FaultType";
            // 
            // ThrowAfterLogging
            // 
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // LogException
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind3.Name = "FaultHandler";
            activitybind3.Path = "Fault";
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.LogException);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // faultHandlersActivity1
            // 
            this.faultHandlersActivity1.Activities.Add(this.FaultHandler);
            this.faultHandlersActivity1.Name = "faultHandlersActivity1";
            // 
            // SendMessageToGateway
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind4.Name = "SetProcessUriForAssociationMessages";
            activitybind4.Path = "ClosureUri.GatewayName";
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind5.Name = "CreateNewMessageAndLog";
            activitybind5.Path = "NewMessageLog";
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind6.Name = "CreateNewMessageAndLog";
            activitybind6.Path = "NewMessage";
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind7.Name = "LookupBadgeFromPima";
            activitybind7.Path = "Badge";
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind8.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind8.Path = "MessageToSend";
            this.SendMessageToGateway.Name = "SendMessageToGateway";
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageLogForMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.SenderBadgeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.BuiltMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // LookupBadgeFromPima
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind9.Name = "SetProcessUriForAssociationMessages";
            activitybind9.Path = "ClosureUri.GatewayName";
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind10.Name = "CreateNewMessageAndLog";
            activitybind10.Path = "NewMessage";
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind11.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind11.Path = "SourceMessage.SenderAddress";
            this.LookupBadgeFromPima.CodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Pima;
            this.LookupBadgeFromPima.Name = "LookupBadgeFromPima";
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.MessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.PimaAddressProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // 
            // UpdateOutgoingMessageLogWithMessageDetail
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind12.Name = "CreateNewMessageAndLog";
            activitybind12.Path = "NewMessageLog";
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind13.Name = "CreateNewMessageAndLog";
            activitybind13.Path = "NewMessage";
            this.UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // SetApplicationReferenceForGateway
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind14.Name = "SetProcessUriForAssociationMessages";
            activitybind14.Path = "ClosureUri.GatewayName";
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind15.Name = "CreateNewMessageAndLog";
            activitybind15.Path = "NewMessage";
            this.SetApplicationReferenceForGateway.Name = "SetApplicationReferenceForGateway";
            this.SetApplicationReferenceForGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            this.SetApplicationReferenceForGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            // 
            // PopulateEdiAssociationMessage
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind16.Name = "SetProcessUriForAssociationMessages";
            activitybind16.Path = "ClosureUri.GatewayName";
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind17.Name = "CreateNewMessageAndLog";
            activitybind17.Path = "NewMessage";
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind18.Name = "GetBadgeToUseForMessage";
            activitybind18.Path = "BadgeCode";
            this.PopulateEdiAssociationMessage.RecipientCode = "CHFEXP";
            this.PopulateEdiAssociationMessage.RecipientCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Chief;
            this.PopulateEdiAssociationMessage.SenderCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Pima;
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind19.Name = "SendShipmentClosureUkcinvMessageWorkflow";
            activitybind19.Path = "Entity";
            this.PopulateEdiAssociationMessage.Name = "PopulateEdiAssociationMessage";
            this.PopulateEdiAssociationMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            this.PopulateEdiAssociationMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            this.PopulateEdiAssociationMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.SenderCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            this.PopulateEdiAssociationMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity.MessageInformationSourceProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            // 
            // CreateNewMessageAndLog
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind20.Name = "SetProcessUriForAssociationMessages";
            activitybind20.Path = "ClosureUri";
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind21.Name = "SendShipmentClosureUkcinvMessageWorkflow";
            activitybind21.Path = "Entity.Id";
            System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind22.Name = "SendShipmentClosureUkcinvMessageWorkflow";
            activitybind22.Path = "Entity";
            System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind23.Name = "SendShipmentClosureUkcinvMessageWorkflow";
            activitybind23.Path = "UserId";
            this.CreateNewMessageAndLog.Name = "CreateNewMessageAndLog";
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.DestinationProcessUriProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntitySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntityIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            this.CreateNewMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            // 
            // SetProcessUriForAssociationMessages
            // 
            System.Workflow.ComponentModel.ActivityBind activitybind24 = new System.Workflow.ComponentModel.ActivityBind();
            activitybind24.Name = "GetBadgeToUseForMessage";
            activitybind24.Path = "GatewayName";
            this.SetProcessUriForAssociationMessages.Name = "SetProcessUriForAssociationMessages";
            this.SetProcessUriForAssociationMessages.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv.SetProcessUriForAssociationMessagesActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            // 
            // GetBadgeToUseForMessage
            // 
            this.GetBadgeToUseForMessage.Name = "GetBadgeToUseForMessage";
            // 
            // DelaySendingMessage
            // 
            this.DelaySendingMessage.Name = "DelaySendingMessage";
            // 
            // SendShipmentClosureUkcinvMessageWorkflow
            // 
            this.Activities.Add(this.DelaySendingMessage);
            this.Activities.Add(this.GetBadgeToUseForMessage);
            this.Activities.Add(this.SetProcessUriForAssociationMessages);
            this.Activities.Add(this.CreateNewMessageAndLog);
            this.Activities.Add(this.PopulateEdiAssociationMessage);
            this.Activities.Add(this.SetApplicationReferenceForGateway);
            this.Activities.Add(this.UpdateOutgoingMessageLogWithMessageDetail);
            this.Activities.Add(this.LookupBadgeFromPima);
            this.Activities.Add(this.SendMessageToGateway);
            this.Activities.Add(this.faultHandlersActivity1);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "SendShipmentClosureUkcinvMessageWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;

        }

        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv.SetProcessUriForAssociationMessagesActivity SetProcessUriForAssociationMessages;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity CreateNewMessageAndLog;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageSpecifyingSenderAndRecipientActivity PopulateEdiAssociationMessage;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetApplicationReferenceForGatewayActivity SetApplicationReferenceForGateway;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity SendMessageToGateway;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity LookupBadgeFromPima;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.GetBadgeForMucrClosureActivity GetBadgeToUseForMessage;

        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;

        private System.Workflow.ComponentModel.FaultHandlersActivity faultHandlersActivity1;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity LogException;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Finalisation.MucrClosureDelayActivity DelaySendingMessage;

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;
    }
}
