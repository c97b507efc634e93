namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    partial class SendAgentInventoryPrearrivalFriWorkflow
    {
        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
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
            System.Workflow.Activities.CodeCondition codecondition1 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.ComponentModel.ActivityBind activitybind35 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind36 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind37 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind38 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind39 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind40 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind41 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind42 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind43 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind44 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind45 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind46 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind47 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind48 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind49 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind50 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind51 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind52 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind53 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind54 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind55 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind56 = new System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.SetLocalPrearrivalFlagOnHouseAgentInventory = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.SetLocalPrearrivalFlagOnAgentInventoryActivity();
            this.PublishHousePrearrivalCreated = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.PublishAgentInventoryModifiedEvent = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.CreateAgentInventoryModifiedEventPayload = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.CreateAgentInventoryModifiedActivity();
            this.UpdateHouseAgentInventoryStatus = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInventoryStatusActivity();
            this.SendHouseMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity();
            this.PopulateHouseEdiMessageFromBusinessObjectSummaryAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity();
            this.CreateHouseMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.ProcessHouseRecord = new System.Workflow.Activities.SequenceActivity();
            this.faultHandlersActivity1 = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.WhileHouseToBeSent = new System.Workflow.Activities.WhileActivity();
            this.CreateAgentInventoryModifiedEventBeforeHouse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.CreateAgentInventoryModifiedActivity();
            this.SetLocalPrearrivalFlagOnAgentInventory = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.SetLocalPrearrivalFlagOnAgentInventoryActivity();
            this.PublishFriSentMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.UpdateToPrearrivalCreated = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInventoryStatusActivity();
            this.SendMessageToGateway = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity();
            this.LookupSenderBadge = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity();
            this.UpdateOutgoingMessageLogWithMessageDetail = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity();
            this.PopulateEdiMessageFromBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryActivity();
            this.CreateNewCuscarMessageAndLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity();
            // 
            // ThrowAfterLogging
            // 
            activitybind16.Name = "FaultHandler";
            activitybind16.Path = "Fault";
            activitybind17.Name = "FaultHandler";
            activitybind17.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind18.Name = "FaultHandler";
            activitybind18.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            // 
            // SetLocalPrearrivalFlagOnHouseAgentInventory
            // 
            activitybind19.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind19.Path = "CurrentSubordinateRecord.Id";
            this.SetLocalPrearrivalFlagOnHouseAgentInventory.Name = "SetLocalPrearrivalFlagOnHouseAgentInventory";
            this.SetLocalPrearrivalFlagOnHouseAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.SetLocalPrearrivalFlagOnAgentInventoryActivity.AgentInventoryIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            // 
            // PublishHousePrearrivalCreated
            // 
            this.PublishHousePrearrivalCreated.EventName = "prearrivalCuscarFriMessageSent";
            activitybind20.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind20.Path = "CurrentSubordinateRecord";
            this.PublishHousePrearrivalCreated.Name = "PublishHousePrearrivalCreated";
            this.PublishHousePrearrivalCreated.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            // 
            // PublishAgentInventoryModifiedEvent
            // 
            activitybind21.Name = "CreateAgentInventoryModifiedEventPayload";
            activitybind21.Path = "PayLoad";
            this.PublishAgentInventoryModifiedEvent.EventName = "agentInventoryModified";
            this.PublishAgentInventoryModifiedEvent.Name = "PublishAgentInventoryModifiedEvent";
            this.PublishAgentInventoryModifiedEvent.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            // 
            // CreateAgentInventoryModifiedEventPayload
            // 
            activitybind22.Name = "UpdateHouseAgentInventoryStatus";
            activitybind22.Path = "AgentInventory";
            this.CreateAgentInventoryModifiedEventPayload.Name = "CreateAgentInventoryModifiedEventPayload";
            this.CreateAgentInventoryModifiedEventPayload.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.CreateAgentInventoryModifiedActivity.AgentInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            // 
            // UpdateHouseAgentInventoryStatus
            // 
            activitybind23.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind23.Path = "CurrentSubordinateRecord";
            activitybind24.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind24.Path = "CurrentSubordinateRecord";
            this.UpdateHouseAgentInventoryStatus.InventoryStatus = CYRETIX.Sequoia.DirectDataAccess.InventoryStatusEnum.PrearrivalCreated;
            this.UpdateHouseAgentInventoryStatus.Name = "UpdateHouseAgentInventoryStatus";
            this.UpdateHouseAgentInventoryStatus.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInventoryStatusActivity.BusinessObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            this.UpdateHouseAgentInventoryStatus.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInventoryStatusActivity.AgentInventoryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            // 
            // SendHouseMessage
            // 
            activitybind25.Name = "PopulateHouseEdiMessageFromBusinessObjectSummaryAndLog";
            activitybind25.Path = "MessageToSend";
            activitybind26.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind26.Path = "CuscarFriProcessUri.GatewayName";
            activitybind27.Name = "CreateHouseMessage";
            activitybind27.Path = "NewMessageLog";
            activitybind28.Name = "CreateHouseMessage";
            activitybind28.Path = "NewMessage";
            this.SendHouseMessage.Name = "SendHouseMessage";
            activitybind29.Name = "LookupSenderBadge";
            activitybind29.Path = "Badge";
            this.SendHouseMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.BuiltMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind25)));
            this.SendHouseMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind26)));
            this.SendHouseMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageLogForMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind27)));
            this.SendHouseMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind28)));
            this.SendHouseMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.SenderBadgeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind29)));
            // 
            // PopulateHouseEdiMessageFromBusinessObjectSummaryAndLog
            // 
            activitybind30.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind30.Path = "CuscarFriProcessUri.GatewayName";
            activitybind31.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind31.Path = "CurrentSubordinateRecord";
            activitybind32.Name = "CreateHouseMessage";
            activitybind32.Path = "NewMessageLog";
            this.PopulateHouseEdiMessageFromBusinessObjectSummaryAndLog.Name = "PopulateHouseEdiMessageFromBusinessObjectSummaryAndLog";
            this.PopulateHouseEdiMessageFromBusinessObjectSummaryAndLog.RecipientCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.EdiRecipient;
            activitybind33.Name = "CreateHouseMessage";
            activitybind33.Path = "NewMessage";
            this.PopulateHouseEdiMessageFromBusinessObjectSummaryAndLog.SenderCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.EdiSender;
            this.PopulateHouseEdiMessageFromBusinessObjectSummaryAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.DestinationGatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind30)));
            this.PopulateHouseEdiMessageFromBusinessObjectSummaryAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.MessageInformationSourceProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind31)));
            this.PopulateHouseEdiMessageFromBusinessObjectSummaryAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.MessageLogForMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind32)));
            this.PopulateHouseEdiMessageFromBusinessObjectSummaryAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity.MessageToPopulateProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind33)));
            // 
            // CreateHouseMessage
            // 
            this.CreateHouseMessage.EntityId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CreateHouseMessage.EntitySummary = null;
            activitybind34.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind34.Path = "CuscarFriProcessUri";
            this.CreateHouseMessage.Name = "CreateHouseMessage";
            this.CreateHouseMessage.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CreateHouseMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.DestinationProcessUriProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind34)));
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // ProcessHouseRecord
            // 
            this.ProcessHouseRecord.Activities.Add(this.CreateHouseMessage);
            this.ProcessHouseRecord.Activities.Add(this.PopulateHouseEdiMessageFromBusinessObjectSummaryAndLog);
            this.ProcessHouseRecord.Activities.Add(this.SendHouseMessage);
            this.ProcessHouseRecord.Activities.Add(this.UpdateHouseAgentInventoryStatus);
            this.ProcessHouseRecord.Activities.Add(this.CreateAgentInventoryModifiedEventPayload);
            this.ProcessHouseRecord.Activities.Add(this.PublishAgentInventoryModifiedEvent);
            this.ProcessHouseRecord.Activities.Add(this.PublishHousePrearrivalCreated);
            this.ProcessHouseRecord.Activities.Add(this.SetLocalPrearrivalFlagOnHouseAgentInventory);
            this.ProcessHouseRecord.Name = "ProcessHouseRecord";
            // 
            // faultHandlersActivity1
            // 
            this.faultHandlersActivity1.Activities.Add(this.FaultHandler);
            this.faultHandlersActivity1.Name = "faultHandlersActivity1";
            // 
            // WhileHouseToBeSent
            // 
            this.WhileHouseToBeSent.Activities.Add(this.ProcessHouseRecord);
            codecondition1.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.ProcessNextSubordinateRecord);
            this.WhileHouseToBeSent.Condition = codecondition1;
            this.WhileHouseToBeSent.Name = "WhileHouseToBeSent";
            // 
            // CreateAgentInventoryModifiedEventBeforeHouse
            // 
            activitybind35.Name = "UpdateToPrearrivalCreated";
            activitybind35.Path = "AgentInventory";
            this.CreateAgentInventoryModifiedEventBeforeHouse.Name = "CreateAgentInventoryModifiedEventBeforeHouse";
            this.CreateAgentInventoryModifiedEventBeforeHouse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.CreateAgentInventoryModifiedActivity.AgentInventorySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind35)));
            // 
            // SetLocalPrearrivalFlagOnAgentInventory
            // 
            activitybind36.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind36.Path = "Entity.Id";
            this.SetLocalPrearrivalFlagOnAgentInventory.Name = "SetLocalPrearrivalFlagOnAgentInventory";
            this.SetLocalPrearrivalFlagOnAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.SetLocalPrearrivalFlagOnAgentInventoryActivity.AgentInventoryIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind36)));
            // 
            // PublishFriSentMessage
            // 
            this.PublishFriSentMessage.EventName = "prearrivalCuscarFriMessageSent";
            activitybind37.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind37.Path = "Entity";
            this.PublishFriSentMessage.Name = "PublishFriSentMessage";
            this.PublishFriSentMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind37)));
            // 
            // UpdateToPrearrivalCreated
            // 
            activitybind38.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind38.Path = "Entity";
            activitybind39.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind39.Path = "Entity";
            this.UpdateToPrearrivalCreated.InventoryStatus = CYRETIX.Sequoia.DirectDataAccess.InventoryStatusEnum.PrearrivalCreated;
            this.UpdateToPrearrivalCreated.Name = "UpdateToPrearrivalCreated";
            this.UpdateToPrearrivalCreated.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInventoryStatusActivity.BusinessObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind38)));
            this.UpdateToPrearrivalCreated.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInventoryStatusActivity.AgentInventoryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind39)));
            // 
            // SendMessageToGateway
            // 
            activitybind40.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind40.Path = "MessageToSend";
            activitybind41.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind41.Path = "CuscarFriProcessUri.GatewayName";
            activitybind42.Name = "CreateNewCuscarMessageAndLog";
            activitybind42.Path = "NewMessageLog";
            activitybind43.Name = "CreateNewCuscarMessageAndLog";
            activitybind43.Path = "NewMessage";
            this.SendMessageToGateway.Name = "SendMessageToGateway";
            activitybind44.Name = "LookupSenderBadge";
            activitybind44.Path = "Badge";
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.BuiltMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind40)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind41)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageLogForMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind42)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.MessageToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind43)));
            this.SendMessageToGateway.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity.SenderBadgeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind44)));
            // 
            // LookupSenderBadge
            // 
            this.LookupSenderBadge.CodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.EdiSender;
            activitybind45.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind45.Path = "CuscarFriProcessUri.GatewayName";
            activitybind46.Name = "CreateNewCuscarMessageAndLog";
            activitybind46.Path = "NewMessage";
            this.LookupSenderBadge.Name = "LookupSenderBadge";
            activitybind47.Name = "CreateNewCuscarMessageAndLog";
            activitybind47.Path = "NewMessage.SenderAddress";
            this.LookupSenderBadge.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind45)));
            this.LookupSenderBadge.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.MessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind46)));
            this.LookupSenderBadge.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.PimaAddressProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind47)));
            // 
            // UpdateOutgoingMessageLogWithMessageDetail
            // 
            activitybind48.Name = "CreateNewCuscarMessageAndLog";
            activitybind48.Path = "NewMessageLog";
            this.UpdateOutgoingMessageLogWithMessageDetail.Name = "UpdateOutgoingMessageLogWithMessageDetail";
            activitybind49.Name = "CreateNewCuscarMessageAndLog";
            activitybind49.Path = "NewMessage";
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.MessageLogToPopulateProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind48)));
            this.UpdateOutgoingMessageLogWithMessageDetail.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind49)));
            // 
            // PopulateEdiMessageFromBusinessObjectSummary
            // 
            activitybind50.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind50.Path = "CuscarFriProcessUri.GatewayName";
            activitybind51.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind51.Path = "Entity";
            this.PopulateEdiMessageFromBusinessObjectSummary.Name = "PopulateEdiMessageFromBusinessObjectSummary";
            activitybind52.Name = "CreateNewCuscarMessageAndLog";
            activitybind52.Path = "NewMessage";
            this.PopulateEdiMessageFromBusinessObjectSummary.RecipientCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.EdiRecipient;
            this.PopulateEdiMessageFromBusinessObjectSummary.SenderCodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.EdiSender;
            this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind50)));
            this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryActivity.MessageInformationSourceProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind51)));
            this.PopulateEdiMessageFromBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryActivity.NewMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind52)));
            // 
            // CreateNewCuscarMessageAndLog
            // 
            activitybind53.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind53.Path = "CuscarFriProcessUri";
            activitybind54.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind54.Path = "Entity";
            this.CreateNewCuscarMessageAndLog.Name = "CreateNewCuscarMessageAndLog";
            activitybind55.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind55.Path = "Entity.Id";
            activitybind56.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            activitybind56.Path = "UserId";
            this.CreateNewCuscarMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.DestinationProcessUriProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind53)));
            this.CreateNewCuscarMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntitySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind54)));
            this.CreateNewCuscarMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.EntityIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind55)));
            this.CreateNewCuscarMessageAndLog.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind56)));
            // 
            // SendAgentInventoryPrearrivalFriWorkflow
            // 
            this.Activities.Add(this.CreateNewCuscarMessageAndLog);
            this.Activities.Add(this.PopulateEdiMessageFromBusinessObjectSummary);
            this.Activities.Add(this.UpdateOutgoingMessageLogWithMessageDetail);
            this.Activities.Add(this.LookupSenderBadge);
            this.Activities.Add(this.SendMessageToGateway);
            this.Activities.Add(this.UpdateToPrearrivalCreated);
            this.Activities.Add(this.PublishFriSentMessage);
            this.Activities.Add(this.SetLocalPrearrivalFlagOnAgentInventory);
            this.Activities.Add(this.CreateAgentInventoryModifiedEventBeforeHouse);
            this.Activities.Add(this.WhileHouseToBeSent);
            this.Activities.Add(this.faultHandlersActivity1);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "SendAgentInventoryPrearrivalFriWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;

        }

        #endregion

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.CreateAgentInventoryModifiedActivity CreateAgentInventoryModifiedEventBeforeHouse;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishAgentInventoryModifiedEvent;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.CreateAgentInventoryModifiedActivity CreateAgentInventoryModifiedEventPayload;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishFriSentMessage;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private System.Workflow.ComponentModel.FaultHandlersActivity faultHandlersActivity1;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private System.Workflow.Activities.SequenceActivity ProcessHouseRecord;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity LookupSenderBadge;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity SendMessageToGateway;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity CreateHouseMessage;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryAndLogActivity PopulateHouseEdiMessageFromBusinessObjectSummaryAndLog;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.SendMessageToGatewayActivity SendHouseMessage;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInventoryStatusActivity UpdateHouseAgentInventoryStatus;
        private System.Workflow.Activities.WhileActivity WhileHouseToBeSent;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity PublishHousePrearrivalCreated;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.SetLocalPrearrivalFlagOnAgentInventoryActivity SetLocalPrearrivalFlagOnHouseAgentInventory;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.SetLocalPrearrivalFlagOnAgentInventoryActivity SetLocalPrearrivalFlagOnAgentInventory;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CreateNewMessageAndLogActivity CreateNewCuscarMessageAndLog;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.PopulateEdiMessageFromBusinessObjectSummaryActivity PopulateEdiMessageFromBusinessObjectSummary;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.UpdateOutgoingMessageLogWithMessageDetailActivity UpdateOutgoingMessageLogWithMessageDetail;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.UpdateAgentInventoryStatusActivity UpdateToPrearrivalCreated;
    }
}
