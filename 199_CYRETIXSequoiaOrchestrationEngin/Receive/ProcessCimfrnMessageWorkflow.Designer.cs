namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    public sealed partial class ProcessCimfrnMessageWorkflow
    {
        #region Designer generated code
        
        /// <summary>
        /// This method is required for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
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
            System.Workflow.ComponentModel.ActivityBind activitybind34 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind35 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind36 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind37 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind38 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind39 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind40 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind41 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind42 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference3 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind43 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind44 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference4 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind45 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind46 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind47 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference5 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind48 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind49 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind50 = new System.Workflow.ComponentModel.ActivityBind();
            this.LogUnexpectedMessageRecieved = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.MessageIsNotContrl = new System.Workflow.Activities.IfElseBranchActivity();
            this.MessageIsContrlMessage = new System.Workflow.Activities.IfElseBranchActivity();
            this.PrintRenominationRequestReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            this.GetPrintConfigurationFromErtsRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.ConfigureUserPrintingFromErtsRecordActivity();
            this.PopulatePrintObjectFromMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity();
            this.PublishAwaitingRenominationNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.SetStatusToAwaitingRenomination = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity();
            this.IsMessageContrlMessage = new System.Workflow.Activities.IfElseActivity();
            this.ReceiveResponseMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ReceiveResponseMessageActivity();
            this.PublishRenominationUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.UpdateStatusForErtsInventory = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity();
            this.SendMessageToGateway = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity();
            this.LookupBadgeFromPima = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity();
            this.PopulateCuscarMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity();
            this.CreateCuscarfrcMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity();
            this.TranslateMessageAndRenominateRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.TranslateEdiMessageAndPopulateRecordActivity();
            this.ManualRenomination = new System.Workflow.Activities.IfElseBranchActivity();
            this.AutomaticRenominationEnabled = new System.Workflow.Activities.IfElseBranchActivity();
            this.PublishEntryMadeOnRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.LogEntryAccepted = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.IsAutomaticRenominationEnabled = new System.Workflow.Activities.IfElseActivity();
            this.GetAutomaticRenominationEnabled = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Frn.GetAutomaticRenominationEnabledActivity();
            this.EntryMade = new System.Workflow.Activities.IfElseBranchActivity();
            this.NoEntry = new System.Workflow.Activities.IfElseBranchActivity();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.LogRecordNotFound = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.CheckStatus = new System.Workflow.Activities.IfElseActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.RecordWasNotFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.RecordWasFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.faultHandlersActivity1 = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.WasRecordFound = new System.Workflow.Activities.IfElseActivity();
            this.FindErtsRecordFromCimfrnMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Frn.FindErtsRecordFromCimfrnMessageActivity();
            this.ConvertMessageLogToBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // LogUnexpectedMessageRecieved
            // 
            this.LogUnexpectedMessageRecieved.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Medium;
            this.LogUnexpectedMessageRecieved.Name = "LogUnexpectedMessageRecieved";
            this.LogUnexpectedMessageRecieved.TextToLog = "Recived unexpected response to Renomination Request CUSCAR message";
            // 
            // MessageIsNotContrl
            // 
            this.MessageIsNotContrl.Activities.Add(this.LogUnexpectedMessageRecieved);
            this.MessageIsNotContrl.Name = "MessageIsNotContrl";
            // 
            // MessageIsContrlMessage
            // 
            ruleconditionreference2.ConditionName = "MessageIsContrl";
            this.MessageIsContrlMessage.Condition = ruleconditionreference2;
            this.MessageIsContrlMessage.Name = "MessageIsContrlMessage";
            // 
            // PrintRenominationRequestReport
            // 
            activitybind7.Name = "PopulatePrintObjectFromMessage";
            activitybind7.Path = "Author";
            activitybind8.Name = "GetPrintConfigurationFromErtsRecord";
            activitybind8.Path = "Badge";
            this.PrintRenominationRequestReport.Name = "PrintRenominationRequestReport";
            activitybind14.Name = "PopulatePrintObjectFromMessage";
            activitybind14.Path = "ObjectToPrint";
            activitybind15.Name = "GetPrintConfigurationFromErtsRecord";
            activitybind15.Path = "PrintClientName";
            activitybind16.Name = "PopulatePrintObjectFromMessage";
            activitybind16.Path = "ReferenceNumber";
            activitybind17.Name = "PopulatePrintObjectFromMessage";
            activitybind17.Path = "ReportName";
            activitybind18.Name = "GetPrintConfigurationFromErtsRecord";
            activitybind18.Path = "UserRole";
            this.PrintRenominationRequestReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, activitybind14);
            this.PrintRenominationRequestReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, activitybind7);
            this.PrintRenominationRequestReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, activitybind15);
            this.PrintRenominationRequestReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, activitybind16);
            this.PrintRenominationRequestReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReportNameProperty, activitybind17);
            this.PrintRenominationRequestReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, activitybind18);
            this.PrintRenominationRequestReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.BadgeCodeProperty, activitybind8);
            // 
            // GetPrintConfigurationFromErtsRecord
            // 
            activitybind19.Name = "FindErtsRecordFromCimfrnMessage";
            activitybind19.Path = "ErtsBusinessObject";
            this.GetPrintConfigurationFromErtsRecord.Name = "GetPrintConfigurationFromErtsRecord";
            this.GetPrintConfigurationFromErtsRecord.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.GetPrintConfigurationFromErtsRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.ConfigureUserPrintingFromErtsRecordActivity.ErtsInventoryBusinessObjectSummaryProperty, activitybind19);
            // 
            // PopulatePrintObjectFromMessage
            // 
            this.PopulatePrintObjectFromMessage.BadgeCode = null;
            activitybind20.Name = "ProcessCimfrnMessageWorkflow";
            activitybind20.Path = "CuscarFrcProcessUri.GatewayName";
            this.PopulatePrintObjectFromMessage.Name = "PopulatePrintObjectFromMessage";
            activitybind21.Name = "ProcessCimfrnMessageWorkflow";
            activitybind21.Path = "MessageToProcess";
            this.PopulatePrintObjectFromMessage.ReportOwnerObjectId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.PopulatePrintObjectFromMessage.ReportUserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.PopulatePrintObjectFromMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.GatewayNameProperty, activitybind20);
            this.PopulatePrintObjectFromMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.ReportMessageProperty, activitybind21);
            // 
            // PublishAwaitingRenominationNotification
            // 
            activitybind22.Name = "FindErtsRecordFromCimfrnMessage";
            activitybind22.Path = "ErtsBusinessObject";
            this.PublishAwaitingRenominationNotification.EventName = "cimFrnMessageReceivedAwaitingRenomination";
            this.PublishAwaitingRenominationNotification.Name = "PublishAwaitingRenominationNotification";
            this.PublishAwaitingRenominationNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, activitybind22);
            // 
            // SetStatusToAwaitingRenomination
            // 
            activitybind23.Name = "FindErtsRecordFromCimfrnMessage";
            activitybind23.Path = "ErtsBusinessObject.Id";
            this.SetStatusToAwaitingRenomination.ErtsInventoryStatus = CYRETIX.Sequoia.DirectDataAccess.ErtsInventoryStatusEnum.AwaitingRenomination;
            this.SetStatusToAwaitingRenomination.Name = "SetStatusToAwaitingRenomination";
            this.SetStatusToAwaitingRenomination.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind23);
            // 
            // IsMessageContrlMessage
            // 
            this.IsMessageContrlMessage.Activities.Add(this.MessageIsContrlMessage);
            this.IsMessageContrlMessage.Activities.Add(this.MessageIsNotContrl);
            this.IsMessageContrlMessage.Name = "IsMessageContrlMessage";
            // 
            // ReceiveResponseMessage
            // 
            activitybind24.Name = "CreateCuscarfrcMessage";
            activitybind24.Path = "NewMessageLog";
            this.ReceiveResponseMessage.Name = "ReceiveResponseMessage";
            this.ReceiveResponseMessage.ReceivedMessage = null;
            this.ReceiveResponseMessage.RetreivedMessageLogSummary = null;
            this.ReceiveResponseMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ReceiveResponseMessageActivity.MessageLogToUpdateProperty, activitybind24);
            // 
            // PublishRenominationUpdate
            // 
            activitybind25.Name = "FindErtsRecordFromCimfrnMessage";
            activitybind25.Path = "ErtsBusinessObject";
            this.PublishRenominationUpdate.EventName = "cuscarFrcMessageSent";
            this.PublishRenominationUpdate.Name = "PublishRenominationUpdate";
            this.PublishRenominationUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, activitybind25);
            // 
            // UpdateStatusForErtsInventory
            // 
            activitybind26.Name = "FindErtsRecordFromCimfrnMessage";
            activitybind26.Path = "ErtsBusinessObject.Id";
            this.UpdateStatusForErtsInventory.ErtsInventoryStatus = CYRETIX.Sequoia.DirectDataAccess.ErtsInventoryStatusEnum.AwaitingConfirmation;
            this.UpdateStatusForErtsInventory.Name = "UpdateStatusForErtsInventory";
            this.UpdateStatusForErtsInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity.BusinessObjectIdProperty, activitybind26);
            // 
            // SendMessageToGateway
            // 
            activitybind27.Name = "PopulateCuscarMessage";
            activitybind27.Path = "MessageToSend";
            activitybind28.Name = "ProcessCimfrnMessageWorkflow";
            activitybind28.Path = "CuscarFrcProcessUri.GatewayName";
            activitybind29.Name = "CreateCuscarfrcMessage";
            activitybind29.Path = "NewMessageLog";
            activitybind30.Name = "CreateCuscarfrcMessage";
            activitybind30.Path = "NewMessage";
            this.SendMessageToGateway.Name = "SendMessageToGateway";
            activitybind31.Name = "LookupBadgeFromPima";
            activitybind31.Path = "Badge";
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.BuiltMessageProperty, activitybind27);
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.GatewayNameProperty, activitybind28);
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageLogForMessageProperty, activitybind29);
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageToSendProperty, activitybind30);
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.SenderBadgeProperty, activitybind31);
            // 
            // LookupBadgeFromPima
            // 
            this.LookupBadgeFromPima.CodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.PimaId;
            activitybind32.Name = "ProcessCimfrnMessageWorkflow";
            activitybind32.Path = "CuscarFrcProcessUri.GatewayName";
            activitybind33.Name = "CreateCuscarfrcMessage";
            activitybind33.Path = "NewMessage";
            this.LookupBadgeFromPima.Name = "LookupBadgeFromPima";
            activitybind34.Name = "CreateCuscarfrcMessage";
            activitybind34.Path = "NewMessage.SenderAddress";
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.MessageProperty, activitybind33);
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.PimaAddressProperty, activitybind34);
            this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.GatewayNameProperty, activitybind32);
            // 
            // PopulateCuscarMessage
            // 
            activitybind35.Name = "ProcessCimfrnMessageWorkflow";
            activitybind35.Path = "CuscarFrcProcessUri.GatewayName";
            activitybind36.Name = "FindErtsRecordFromCimfrnMessage";
            activitybind36.Path = "ErtsBusinessObject";
            activitybind37.Name = "CreateCuscarfrcMessage";
            activitybind37.Path = "NewMessageLog";
            activitybind38.Name = "CreateCuscarfrcMessage";
            activitybind38.Path = "NewMessage";
            this.PopulateCuscarMessage.Name = "PopulateCuscarMessage";
            this.PopulateCuscarMessage.RecipientCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.EdiCodeForCimfOnly;
            this.PopulateCuscarMessage.SenderCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.PimaId;
            this.PopulateCuscarMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.DestinationGatewayNameProperty, activitybind35);
            this.PopulateCuscarMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.MessageInformationSourceProperty, activitybind36);
            this.PopulateCuscarMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.MessageLogForMessageProperty, activitybind37);
            this.PopulateCuscarMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.MessageToPopulateProperty, activitybind38);
            // 
            // CreateCuscarfrcMessage
            // 
            activitybind39.Name = "ProcessCimfrnMessageWorkflow";
            activitybind39.Path = "CuscarFrcProcessUri";
            activitybind40.Name = "FindErtsRecordFromCimfrnMessage";
            activitybind40.Path = "ErtsBusinessObject.Id";
            activitybind41.Name = "FindErtsRecordFromCimfrnMessage";
            activitybind41.Path = "ErtsBusinessObject";
            this.CreateCuscarfrcMessage.Name = "CreateCuscarfrcMessage";
            this.CreateCuscarfrcMessage.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CreateCuscarfrcMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.DestinationProcessUriProperty, activitybind39);
            this.CreateCuscarfrcMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntityIdProperty, activitybind40);
            this.CreateCuscarfrcMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntitySummaryProperty, activitybind41);
            // 
            // TranslateMessageAndRenominateRecord
            // 
            activitybind42.Name = "FindErtsRecordFromCimfrnMessage";
            activitybind42.Path = "ErtsBusinessObject";
            this.TranslateMessageAndRenominateRecord.GatewayName = "Ccsuk";
            this.TranslateMessageAndRenominateRecord.Name = "TranslateMessageAndRenominateRecord";
            activitybind43.Name = "ProcessCimfrnMessageWorkflow";
            activitybind43.Path = "MessageToProcess";
            this.TranslateMessageAndRenominateRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.TranslateEdiMessageAndPopulateRecordActivity.BusinessObjectSummaryProperty, activitybind42);
            this.TranslateMessageAndRenominateRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.TranslateEdiMessageAndPopulateRecordActivity.SourceMessageProperty, activitybind43);
            // 
            // ManualRenomination
            // 
            this.ManualRenomination.Activities.Add(this.SetStatusToAwaitingRenomination);
            this.ManualRenomination.Activities.Add(this.PublishAwaitingRenominationNotification);
            this.ManualRenomination.Activities.Add(this.PopulatePrintObjectFromMessage);
            this.ManualRenomination.Activities.Add(this.GetPrintConfigurationFromErtsRecord);
            this.ManualRenomination.Activities.Add(this.PrintRenominationRequestReport);
            this.ManualRenomination.Name = "ManualRenomination";
            // 
            // AutomaticRenominationEnabled
            // 
            this.AutomaticRenominationEnabled.Activities.Add(this.TranslateMessageAndRenominateRecord);
            this.AutomaticRenominationEnabled.Activities.Add(this.CreateCuscarfrcMessage);
            this.AutomaticRenominationEnabled.Activities.Add(this.PopulateCuscarMessage);
            this.AutomaticRenominationEnabled.Activities.Add(this.LookupBadgeFromPima);
            this.AutomaticRenominationEnabled.Activities.Add(this.SendMessageToGateway);
            this.AutomaticRenominationEnabled.Activities.Add(this.UpdateStatusForErtsInventory);
            this.AutomaticRenominationEnabled.Activities.Add(this.PublishRenominationUpdate);
            this.AutomaticRenominationEnabled.Activities.Add(this.ReceiveResponseMessage);
            this.AutomaticRenominationEnabled.Activities.Add(this.IsMessageContrlMessage);
            ruleconditionreference3.ConditionName = "AutomaticRenominationIsEnabled";
            this.AutomaticRenominationEnabled.Condition = ruleconditionreference3;
            this.AutomaticRenominationEnabled.Name = "AutomaticRenominationEnabled";
            // 
            // PublishEntryMadeOnRecord
            // 
            activitybind44.Name = "FindErtsRecordFromCimfrnMessage";
            activitybind44.Path = "ErtsBusinessObject";
            this.PublishEntryMadeOnRecord.EventName = "cimFrnMessageReceivedEntryStatusProhibitsRenom";
            this.PublishEntryMadeOnRecord.Name = "PublishEntryMadeOnRecord";
            this.PublishEntryMadeOnRecord.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, activitybind44);
            // 
            // LogEntryAccepted
            // 
            this.LogEntryAccepted.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Medium;
            this.LogEntryAccepted.Name = "LogEntryAccepted";
            this.LogEntryAccepted.TextToLog = "Recieved Frn but entry already exists against record";
            // 
            // IsAutomaticRenominationEnabled
            // 
            this.IsAutomaticRenominationEnabled.Activities.Add(this.AutomaticRenominationEnabled);
            this.IsAutomaticRenominationEnabled.Activities.Add(this.ManualRenomination);
            this.IsAutomaticRenominationEnabled.Name = "IsAutomaticRenominationEnabled";
            // 
            // GetAutomaticRenominationEnabled
            // 
            activitybind45.Name = "FindErtsRecordFromCimfrnMessage";
            activitybind45.Path = "ErtsBusinessObject";
            this.GetAutomaticRenominationEnabled.Name = "GetAutomaticRenominationEnabled";
            this.GetAutomaticRenominationEnabled.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Frn.GetAutomaticRenominationEnabledActivity.ErtsBusinessObjectSummaryProperty, activitybind45);
            // 
            // EntryMade
            // 
            this.EntryMade.Activities.Add(this.LogEntryAccepted);
            this.EntryMade.Activities.Add(this.PublishEntryMadeOnRecord);
            this.EntryMade.Name = "EntryMade";
            // 
            // NoEntry
            // 
            this.NoEntry.Activities.Add(this.GetAutomaticRenominationEnabled);
            this.NoEntry.Activities.Add(this.IsAutomaticRenominationEnabled);
            ruleconditionreference4.ConditionName = "NoEntryState";
            this.NoEntry.Condition = ruleconditionreference4;
            this.NoEntry.Name = "NoEntry";
            // 
            // ThrowAfterLogging
            // 
            activitybind46.Name = "FaultHandler";
            activitybind46.Path = "Fault";
            activitybind47.Name = "FaultHandler";
            activitybind47.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, activitybind46);
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, activitybind47);
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind48.Name = "FaultHandler";
            activitybind48.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind48);
            // 
            // LogRecordNotFound
            // 
            this.LogRecordNotFound.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Medium;
            this.LogRecordNotFound.Name = "LogRecordNotFound";
            this.LogRecordNotFound.TextToLog = "Erts record was not retrieved correctly when Frn message recieved";
            // 
            // CheckStatus
            // 
            this.CheckStatus.Activities.Add(this.NoEntry);
            this.CheckStatus.Activities.Add(this.EntryMade);
            this.CheckStatus.Name = "CheckStatus";
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // RecordWasNotFound
            // 
            this.RecordWasNotFound.Activities.Add(this.LogRecordNotFound);
            this.RecordWasNotFound.Name = "RecordWasNotFound";
            // 
            // RecordWasFound
            // 
            this.RecordWasFound.Activities.Add(this.CheckStatus);
            ruleconditionreference5.ConditionName = "RecordWasFound";
            this.RecordWasFound.Condition = ruleconditionreference5;
            this.RecordWasFound.Name = "RecordWasFound";
            // 
            // faultHandlersActivity1
            // 
            this.faultHandlersActivity1.Activities.Add(this.FaultHandler);
            this.faultHandlersActivity1.Name = "faultHandlersActivity1";
            // 
            // WasRecordFound
            // 
            this.WasRecordFound.Activities.Add(this.RecordWasFound);
            this.WasRecordFound.Activities.Add(this.RecordWasNotFound);
            this.WasRecordFound.Name = "WasRecordFound";
            // 
            // FindErtsRecordFromCimfrnMessage
            // 
            activitybind49.Name = "ProcessCimfrnMessageWorkflow";
            activitybind49.Path = "MessageToProcess";
            this.FindErtsRecordFromCimfrnMessage.Name = "FindErtsRecordFromCimfrnMessage";
            this.FindErtsRecordFromCimfrnMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Frn.FindErtsRecordFromCimfrnMessageActivity.MessageProperty, activitybind49);
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            activitybind50.Name = "ProcessCimfrnMessageWorkflow";
            activitybind50.Path = "MessageLogId";
            this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            this.ConvertMessageLogToBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, activitybind50);
            // 
            // ProcessCimfrnMessageWorkflow
            // 
            this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(this.FindErtsRecordFromCimfrnMessage);
            this.Activities.Add(this.WasRecordFound);
            this.Activities.Add(this.faultHandlersActivity1);
            this.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "ProcessCimfrnMessageWorkflow";
            this.SourceGateway = null;
            this.CanModifyActivities = false;

        }

        #endregion

        public CYRETIX.Sequoia.Common.ProcessUri CuscarFrcProcessUri
        {
            get { return new CYRETIX.Sequoia.Common.ProcessUri("process://cuscar.frc.ccsuk"); }
        }

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Frn.FindErtsRecordFromCimfrnMessageActivity FindErtsRecordFromCimfrnMessage;
        private System.Workflow.Activities.IfElseBranchActivity RecordWasNotFound;
        private System.Workflow.Activities.IfElseBranchActivity RecordWasFound;
        private System.Workflow.Activities.IfElseActivity WasRecordFound;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogRecordNotFound;
        private System.Workflow.Activities.IfElseBranchActivity EntryMade;
        private System.Workflow.Activities.IfElseBranchActivity NoEntry;
        private System.Workflow.Activities.IfElseActivity CheckStatus;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogEntryAccepted;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishEntryMadeOnRecord;
        private System.Workflow.Activities.IfElseBranchActivity ManualRenomination;
        private System.Workflow.Activities.IfElseBranchActivity AutomaticRenominationEnabled;
        private System.Workflow.Activities.IfElseActivity IsAutomaticRenominationEnabled;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Frn.GetAutomaticRenominationEnabledActivity GetAutomaticRenominationEnabled;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.TranslateEdiMessageAndPopulateRecordActivity TranslateMessageAndRenominateRecord;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity CreateCuscarfrcMessage;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity PopulateCuscarMessage;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity LookupBadgeFromPima;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity SendMessageToGateway;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity UpdateStatusForErtsInventory;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishRenominationUpdate;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ReceiveResponseMessageActivity ReceiveResponseMessage;
        private System.Workflow.Activities.IfElseBranchActivity MessageIsNotContrl;
        private System.Workflow.Activities.IfElseBranchActivity MessageIsContrlMessage;
        private System.Workflow.Activities.IfElseActivity IsMessageContrlMessage;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogUnexpectedMessageRecieved;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.UpdateStatusForErtsInventoryActivity SetStatusToAwaitingRenomination;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishAwaitingRenominationNotification;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity PopulatePrintObjectFromMessage;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity PrintRenominationRequestReport;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.ConfigureUserPrintingFromErtsRecordActivity GetPrintConfigurationFromErtsRecord;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private System.Workflow.ComponentModel.FaultHandlersActivity faultHandlersActivity1;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;

    }
}
