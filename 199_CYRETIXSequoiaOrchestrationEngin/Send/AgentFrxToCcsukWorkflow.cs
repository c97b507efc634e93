/*
 * Sends an FRX message to CCSUK for an agent inventory record, deletes each record whose message
 * went out, and publishes an agentInventoryDeleted notification for each deletion. A record that
 * passes the IsConsignmentMaster rule is handled by looping over its subordinate house keys,
 * sending and deleting each house. The master itself is queued in FinalRecordToDelete only if no
 * house failed. Any other record is sent and deleted directly; if it is a house that is its
 * superior's only child, that superior is queued instead. A last step deletes the queued record;
 * faults are logged, published to the requesting client and rethrown.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;

using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
	public sealed class AgentFrxToCcsukWorkflow : BaseBusinessObjectWorkflow
	{
		#region Fields
		/// <summary>
		/// Position of the next key in m_SubordinateRecordIds; it advances once for each loop test
		/// that yields a house.
		/// </summary>
		int m_SubordinateRecordIndex;
		Guid[] m_SubordinateRecordIds;
		/// <summary>
		/// Set when any house message fails, which keeps the master from being queued for deletion.
		/// </summary>
		bool m_HouseNotDeleted;
		CodeActivity MarkHouseNotDeleted;

		ThrowActivity ThrowAfterLogging;
		PublishNotificationActivity PublishAgentFrxToCcsukFailed;
		EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
		FaultHandlerActivity FaultHandler;
		EnterpriseLibraryLogTextActivity LogCancellation;
		FaultHandlersActivity FaultHandlers;
		CancellationHandlerActivity CancellationHandler;
		IfElseBranchActivity ConsignmentIsHouseRecord;
		IfElseActivity IsAgentInventoryHouseRecord;
		CodeActivity SetSuperiorRecordToDeleteIfOrphaned;
		IfElseBranchActivity FinalRecordToDeleteSet;
		IfElseActivity IfFinalRecordToDeleteSet;
		PublishGlobalNotificationActivity NotifyFinalRecordDeleted;
		DeleteAgentInventoryActivity DeleteFinalRecord;
		CodeActivity SetMasterRecordKeyToDelete;
		IfElseBranchActivity MessageNotSentForHouse;
		IfElseBranchActivity MessageSentOkForHouse;
		IfElseActivity WasMessageSentOkForHouse;
		DeleteAgentInventoryActivity DeleteHouseRecord;
		PublishGlobalNotificationActivity NotifyHouseRecordDeleted;
		EnterpriseLibraryLogTextActivity LogMessageNotSentForHouseRecord;
		SerializableAgentInventoryPropertiesActivity AgentInventory;
		IfElseBranchActivity ConsignmentIsNotMaster;
		IfElseBranchActivity ConsignmentIsMaster;
		IfElseActivity IsConsignmentMaster;
		SequenceActivity SendDeletionMessageForMaster;
		EnterpriseLibraryLogTextActivity LogMessagenotSentForAgentInventory;
		PublishGlobalNotificationActivity NotifyAgentInventoryRecordDeleted;
		DeleteAgentInventoryActivity DeleteAgentInventoryRecord;
		IfElseBranchActivity MessageWasNotSentForAgentInventory;
		IfElseBranchActivity MessageWasSentOkForAgentInventory;
		IfElseActivity WasMessageSentOkForAgentInventory;
		ConstructMessageAndSendToCcsukActivity SendFrxMessageToCcsukForAgentInventory;
		WhileActivity WhileThereAreHousesToDelete;
		ConstructMessageAndSendToCcsukActivity SendFrxMessageToCcsukForMaster;
		#endregion

		#region Properties
		public ProcessUri CuscarFrxProcessUri { get { return new ProcessUri("process://cuscar.frx.ccsuk"); } }
		public BusinessObjectSummary CurrentHouseRecord { get; private set; }
		/// <summary>
		/// Record deleted after the main branch; it stays null unless a master or an orphaned
		/// superior was queued.
		/// </summary>
		public BusinessObjectSummary FinalRecordToDelete { get; private set; }
		#endregion

		#region Methods
		public AgentFrxToCcsukWorkflow()
		{
			InitializeComponent();
		}

		void ProcessNextHouse(object sender, ConditionalEventArgs e)
		{
			// The keys are read only on the first loop test, so later tests keep walking the same
			// array.
			if (m_SubordinateRecordIds == null)
				m_SubordinateRecordIds = AgentInventory.SubordinateRecordKeys;
			e.Result = ProcessNextSubordinateRecord();
		}

		bool ProcessNextSubordinateRecord()
		{
			// With keys {a, b} the tests return true, true, false, so the body runs twice. An
			// empty array ends the loop at once, and the master is still queued.
			if (m_SubordinateRecordIndex == m_SubordinateRecordIds.Length)
				return false;
			CurrentHouseRecord = BusinessObjectSummary.Create(m_SubordinateRecordIds[m_SubordinateRecordIndex], typeof(AgentInventory));
			m_SubordinateRecordIndex++;
			return true;
		}

		void SetMasterRecordAsLastRecordToDelete(object sender, EventArgs e)
		{
			if (!m_HouseNotDeleted)
				FinalRecordToDelete = this.Entity; 
		}

		void MarkHouseAsNotDeleted(object sender, EventArgs e)
		{
			m_HouseNotDeleted = true;
		}

		void CheckForMasterWithoutHousesAndMarkForDeletion(object sender, EventArgs e)
		{
			PersistenceManager pm = new PersistenceManagerFactory().CreatePersistenceManager();
			var house = Entity.GetBusinessObject(pm) as AgentInventory;

			if (house.IsBusinessObjectNull())
				return;
			// This runs before the house itself is deleted, so a count of 1 means this house is
			// the superior's only child and the superior would be left empty.
			if(!house.AgentInventory.IsBusinessObjectNull() && house.AgentInventory.AgentInventories.Count == 1)
				FinalRecordToDelete = BusinessObjectSummary.Create(house.AgentInventory);
		}

		/// <summary>
		/// Builds the activity tree. Children run in the order they are added, and each IfElse
		/// takes its first branch whose condition holds; a last branch with no condition acts as
		/// the else.
		/// </summary>
		[DebuggerNonUserCode]
		void InitializeComponent()
		{
			this.CanModifyActivities = true;
			ActivityBind activitybind1 = new ActivityBind();
			ActivityBind activitybind2 = new ActivityBind();
			RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
			RuleConditionReference ruleconditionreference2 = new RuleConditionReference();
			ActivityBind activitybind3 = new ActivityBind();
			ActivityBind activitybind4 = new ActivityBind();
			ActivityBind activitybind5 = new ActivityBind();
			ActivityBind activitybind6 = new ActivityBind();
			ActivityBind activitybind7 = new ActivityBind();
			RuleConditionReference ruleconditionreference3 = new RuleConditionReference();
			ActivityBind activitybind8 = new ActivityBind();
			ActivityBind activitybind9 = new ActivityBind();
			ActivityBind activitybind10 = new ActivityBind();
			ActivityBind activitybind11 = new ActivityBind();
			ActivityBind activitybind12 = new ActivityBind();
			ActivityBind activitybind13 = new ActivityBind();
			ActivityBind activitybind14 = new ActivityBind();
			ActivityBind activitybind15 = new ActivityBind();
			ActivityBind activitybind16 = new ActivityBind();
			ActivityBind activitybind17 = new ActivityBind();
			CodeCondition codecondition1 = new CodeCondition();
			RuleConditionReference ruleconditionreference4 = new RuleConditionReference();
			RuleConditionReference ruleconditionreference5 = new RuleConditionReference();
			ActivityBind activitybind18 = new ActivityBind();
			SetSuperiorRecordToDeleteIfOrphaned = new CodeActivity();
			MarkHouseNotDeleted = new CodeActivity();
			LogMessageNotSentForHouseRecord = new EnterpriseLibraryLogTextActivity();
			NotifyHouseRecordDeleted = new PublishGlobalNotificationActivity();
			DeleteHouseRecord = new DeleteAgentInventoryActivity();
			ConsignmentIsHouseRecord = new IfElseBranchActivity();
			MessageNotSentForHouse = new IfElseBranchActivity();
			MessageSentOkForHouse = new IfElseBranchActivity();
			LogMessagenotSentForAgentInventory = new EnterpriseLibraryLogTextActivity();
			NotifyAgentInventoryRecordDeleted = new PublishGlobalNotificationActivity();
			DeleteAgentInventoryRecord = new DeleteAgentInventoryActivity();
			IsAgentInventoryHouseRecord = new IfElseActivity();
			WasMessageSentOkForHouse = new IfElseActivity();
			SendFrxMessageToCcsukForMaster = new ConstructMessageAndSendToCcsukActivity();
			MessageWasNotSentForAgentInventory = new IfElseBranchActivity();
			MessageWasSentOkForAgentInventory = new IfElseBranchActivity();
			SendDeletionMessageForMaster = new SequenceActivity();
			ThrowAfterLogging = new ThrowActivity();
			PublishAgentFrxToCcsukFailed = new PublishNotificationActivity();
			EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
			NotifyFinalRecordDeleted = new PublishGlobalNotificationActivity();
			DeleteFinalRecord = new DeleteAgentInventoryActivity();
			WasMessageSentOkForAgentInventory = new IfElseActivity();
			SendFrxMessageToCcsukForAgentInventory = new ConstructMessageAndSendToCcsukActivity();
			SetMasterRecordKeyToDelete = new CodeActivity();
			WhileThereAreHousesToDelete = new WhileActivity();
			FaultHandler = new FaultHandlerActivity();
			LogCancellation = new EnterpriseLibraryLogTextActivity();
			FinalRecordToDeleteSet = new IfElseBranchActivity();
			ConsignmentIsNotMaster = new IfElseBranchActivity();
			ConsignmentIsMaster = new IfElseBranchActivity();
			FaultHandlers = new FaultHandlersActivity();
			CancellationHandler = new CancellationHandlerActivity();
			IfFinalRecordToDeleteSet = new IfElseActivity();
			IsConsignmentMaster = new IfElseActivity();
			AgentInventory = new SerializableAgentInventoryPropertiesActivity();
			// 
			// SetSuperiorRecordToDeleteIfOrphaned
			// 
			SetSuperiorRecordToDeleteIfOrphaned.Name = "SetSuperiorRecordToDeleteIfOrphaned";
			SetSuperiorRecordToDeleteIfOrphaned.ExecuteCode += new EventHandler(CheckForMasterWithoutHousesAndMarkForDeletion);
			// 
			// LogMessageNotSentForHouseRecord
			// 
			LogMessageNotSentForHouseRecord.LogPriority = Priority.Normal;
			LogMessageNotSentForHouseRecord.Name = "LogMessageNotSentForHouseRecord";
			LogMessageNotSentForHouseRecord.TextToLog = "Agent Inventory record was not deleted";
			// 
			// NotifyHouseRecordDeleted
			// 
			activitybind1.Name = "AgentFrxToCcsukWorkflow";
			activitybind1.Path = "CurrentHouseRecord";
			NotifyHouseRecordDeleted.EventName = "agentInventoryDeleted";
			NotifyHouseRecordDeleted.Name = "NotifyHouseRecordDeleted";
			NotifyHouseRecordDeleted.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind1);
			// 
			// DeleteHouseRecord
			// 
			activitybind2.Name = "AgentFrxToCcsukWorkflow";
			activitybind2.Path = "CurrentHouseRecord.Id";
			DeleteHouseRecord.Name = "DeleteHouseRecord";
			DeleteHouseRecord.SetBinding(DeleteAgentInventoryActivity.AgentInventoryIdProperty, activitybind2);
			// 
			// ConsignmentIsHouseRecord
			// 
			ConsignmentIsHouseRecord.Activities.Add(SetSuperiorRecordToDeleteIfOrphaned);
			ruleconditionreference1.ConditionName = "IsAgentInventoryHouseRecord";
			ConsignmentIsHouseRecord.Condition = ruleconditionreference1;
			ConsignmentIsHouseRecord.Name = "ConsignmentIsHouseRecord";
			// 
			// MarkHouseNotDeleted
			// 
			MarkHouseNotDeleted.Name = "MarkHouseNotDeleted";
			MarkHouseNotDeleted.ExecuteCode += new EventHandler(MarkHouseAsNotDeleted);
			// 
			// MessageNotSentForHouse
			// 
			MessageNotSentForHouse.Activities.Add(LogMessageNotSentForHouseRecord);
			MessageNotSentForHouse.Activities.Add(MarkHouseNotDeleted);
			MessageNotSentForHouse.Name = "MessageNotSentForHouse";
			// 
			// MessageSentOkForHouse
			// 
			MessageSentOkForHouse.Activities.Add(DeleteHouseRecord);
			MessageSentOkForHouse.Activities.Add(NotifyHouseRecordDeleted);
			ruleconditionreference2.ConditionName = "WasFrxMessageSentOkForHouse";
			MessageSentOkForHouse.Condition = ruleconditionreference2;
			MessageSentOkForHouse.Name = "MessageSentOkForHouse";
			// 
			// LogMessagenotSentForAgentInventory
			// 
			LogMessagenotSentForAgentInventory.LogPriority = Priority.Normal;
			LogMessagenotSentForAgentInventory.Name = "LogMessagenotSentForAgentInventory";
			LogMessagenotSentForAgentInventory.TextToLog = "Agent Inventory record was not deleted";
			// 
			// NotifyAgentInventoryRecordDeleted
			// 
			activitybind3.Name = "AgentFrxToCcsukWorkflow";
			activitybind3.Path = "Entity";
			NotifyAgentInventoryRecordDeleted.EventName = "agentInventoryDeleted";
			NotifyAgentInventoryRecordDeleted.Name = "NotifyAgentInventoryRecordDeleted";
			NotifyAgentInventoryRecordDeleted.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind3);
			// 
			// DeleteAgentInventoryRecord
			// 
			activitybind4.Name = "AgentFrxToCcsukWorkflow";
			activitybind4.Path = "Entity.Id";
			DeleteAgentInventoryRecord.Name = "DeleteAgentInventoryRecord";
			DeleteAgentInventoryRecord.SetBinding(DeleteAgentInventoryActivity.AgentInventoryIdProperty, activitybind4);
			// 
			// IsAgentInventoryHouseRecord
			// 
			IsAgentInventoryHouseRecord.Activities.Add(ConsignmentIsHouseRecord);
			IsAgentInventoryHouseRecord.Name = "IsAgentInventoryHouseRecord";
			// 
			// WasMessageSentOkForHouse
			// 
			WasMessageSentOkForHouse.Activities.Add(MessageSentOkForHouse);
			WasMessageSentOkForHouse.Activities.Add(MessageNotSentForHouse);
			WasMessageSentOkForHouse.Name = "WasMessageSentOkForHouse";
			// 
			// SendFrxMessageToCcsukForMaster
			// 
			activitybind5.Name = "AgentFrxToCcsukWorkflow";
			activitybind5.Path = "CurrentHouseRecord";
			activitybind6.Name = "AgentFrxToCcsukWorkflow";
			activitybind6.Path = "CuscarFrxProcessUri";
			SendFrxMessageToCcsukForMaster.Name = "SendFrxMessageToCcsukForMaster";
			SendFrxMessageToCcsukForMaster.RecipientCodeType = CodeType.Ccsuk;
			SendFrxMessageToCcsukForMaster.SenderCodeType = CodeType.Agent;
			activitybind7.Name = "AgentFrxToCcsukWorkflow";
			activitybind7.Path = "UserId";
			SendFrxMessageToCcsukForMaster.SetBinding(ConstructMessageAndSendToCcsukActivity.BusinessObjectSummaryProperty, activitybind5);
			SendFrxMessageToCcsukForMaster.SetBinding(ConstructMessageAndSendToCcsukActivity.DestinationProcessUriProperty, activitybind6);
			SendFrxMessageToCcsukForMaster.SetBinding(ConstructMessageAndSendToCcsukActivity.UserIdProperty, activitybind7);
			// 
			// MessageWasNotSentForAgentInventory
			// 
			MessageWasNotSentForAgentInventory.Activities.Add(LogMessagenotSentForAgentInventory);
			MessageWasNotSentForAgentInventory.Name = "MessageWasNotSentForAgentInventory";
			// 
			// MessageWasSentOkForAgentInventory
			// 
			MessageWasSentOkForAgentInventory.Activities.Add(IsAgentInventoryHouseRecord);
			MessageWasSentOkForAgentInventory.Activities.Add(DeleteAgentInventoryRecord);
			MessageWasSentOkForAgentInventory.Activities.Add(NotifyAgentInventoryRecordDeleted);
			ruleconditionreference3.ConditionName = "WasFrxMessageSentOkForAgentInventory";
			MessageWasSentOkForAgentInventory.Condition = ruleconditionreference3;
			MessageWasSentOkForAgentInventory.Name = "MessageWasSentOkForAgentInventory";
			// 
			// SendDeletionMessageForMaster
			// 
			SendDeletionMessageForMaster.Activities.Add(SendFrxMessageToCcsukForMaster);
			SendDeletionMessageForMaster.Activities.Add(WasMessageSentOkForHouse);
			SendDeletionMessageForMaster.Name = "SendDeletionMessageForMaster";
			// 
			// ThrowAfterLogging
			// 
			activitybind8.Name = "FaultHandler";
			activitybind8.Path = "Fault";
			activitybind9.Name = "FaultHandler";
			activitybind9.Path = "FaultType";
			ThrowAfterLogging.Name = "ThrowAfterLogging";
			ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, activitybind8);
			ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, activitybind9);
			// 
			// PublishAgentFrxToCcsukFailed
			// 
			activitybind10.Name = "AgentFrxToCcsukWorkflow";
			activitybind10.Path = "RequestingClient";
			activitybind11.Name = "FaultHandler";
			activitybind11.Path = "Fault";
			PublishAgentFrxToCcsukFailed.EventName = "sendAgentFrxToCcsukFailed";
			PublishAgentFrxToCcsukFailed.Name = "PublishAgentFrxToCcsukFailed";
			PublishAgentFrxToCcsukFailed.SetBinding(PublishNotificationActivity.ClientNameProperty, activitybind10);
			PublishAgentFrxToCcsukFailed.SetBinding(PublishNotificationActivity.ContentToSendProperty, activitybind11);
			// 
			// EnterpriseLibraryLogException
			// 
			activitybind12.Name = "FaultHandler";
			activitybind12.Path = "Fault";
			EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
			EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind12);
			// 
			// NotifyFinalRecordDeleted
			// 
			activitybind13.Name = "AgentFrxToCcsukWorkflow";
			activitybind13.Path = "FinalRecordToDelete";
			NotifyFinalRecordDeleted.EventName = "agentInventoryDeleted";
			NotifyFinalRecordDeleted.Name = "NotifyFinalRecordDeleted";
			NotifyFinalRecordDeleted.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind13);
			// 
			// DeleteFinalRecord
			// 
			activitybind14.Name = "AgentFrxToCcsukWorkflow";
			activitybind14.Path = "FinalRecordToDelete.Id";
			DeleteFinalRecord.Name = "DeleteFinalRecord";
			DeleteFinalRecord.SetBinding(DeleteAgentInventoryActivity.AgentInventoryIdProperty, activitybind14);
			// 
			// WasMessageSentOkForAgentInventory
			// 
			WasMessageSentOkForAgentInventory.Activities.Add(MessageWasSentOkForAgentInventory);
			WasMessageSentOkForAgentInventory.Activities.Add(MessageWasNotSentForAgentInventory);
			WasMessageSentOkForAgentInventory.Name = "WasMessageSentOkForAgentInventory";
			// 
			// SendFrxMessageToCcsukForAgentInventory
			// 
			activitybind15.Name = "AgentFrxToCcsukWorkflow";
			activitybind15.Path = "Entity";
			activitybind16.Name = "AgentFrxToCcsukWorkflow";
			activitybind16.Path = "CuscarFrxProcessUri";
			SendFrxMessageToCcsukForAgentInventory.Name = "SendFrxMessageToCcsukForAgentInventory";
			SendFrxMessageToCcsukForAgentInventory.RecipientCodeType = CodeType.Ccsuk;
			SendFrxMessageToCcsukForAgentInventory.SenderCodeType = CodeType.Agent;
			activitybind17.Name = "AgentFrxToCcsukWorkflow";
			activitybind17.Path = "UserId";
			SendFrxMessageToCcsukForAgentInventory.SetBinding(ConstructMessageAndSendToCcsukActivity.BusinessObjectSummaryProperty, activitybind15);
			SendFrxMessageToCcsukForAgentInventory.SetBinding(ConstructMessageAndSendToCcsukActivity.UserIdProperty, activitybind17);
			SendFrxMessageToCcsukForAgentInventory.SetBinding(ConstructMessageAndSendToCcsukActivity.DestinationProcessUriProperty, activitybind16);
			// 
			// SetMasterRecordKeyToDelete
			// 
			SetMasterRecordKeyToDelete.Name = "SetMasterRecordKeyToDelete";
			SetMasterRecordKeyToDelete.ExecuteCode += new EventHandler(SetMasterRecordAsLastRecordToDelete);
			// 
			// WhileThereAreHousesToDelete
			// 
			WhileThereAreHousesToDelete.Activities.Add(SendDeletionMessageForMaster);
			codecondition1.Condition += new EventHandler<ConditionalEventArgs>(ProcessNextHouse);
			WhileThereAreHousesToDelete.Condition = codecondition1;
			WhileThereAreHousesToDelete.Name = "WhileThereAreHousesToDelete";
			// 
			// FaultHandler
			// 
			FaultHandler.Activities.Add(EnterpriseLibraryLogException);
			FaultHandler.Activities.Add(PublishAgentFrxToCcsukFailed);
			FaultHandler.Activities.Add(ThrowAfterLogging);
			FaultHandler.FaultType = typeof(Exception);
			FaultHandler.Name = "FaultHandler";
			// 
			// LogCancellation
			// 
			LogCancellation.LogPriority = Priority.Normal;
			LogCancellation.Name = "LogCancellation";
			LogCancellation.TextToLog = "The send FRX to Ccsuk workflow was cancelled";
			// 
			// FinalRecordToDeleteSet
			// 
			FinalRecordToDeleteSet.Activities.Add(DeleteFinalRecord);
			FinalRecordToDeleteSet.Activities.Add(NotifyFinalRecordDeleted);
			ruleconditionreference4.ConditionName = "HasFinalRecordToDeleteBeenSet";
			FinalRecordToDeleteSet.Condition = ruleconditionreference4;
			FinalRecordToDeleteSet.Name = "FinalRecordToDeleteSet";
			// 
			// ConsignmentIsNotMaster
			// 
			ConsignmentIsNotMaster.Activities.Add(SendFrxMessageToCcsukForAgentInventory);
			ConsignmentIsNotMaster.Activities.Add(WasMessageSentOkForAgentInventory);
			ConsignmentIsNotMaster.Name = "ConsignmentIsNotMaster";
			// 
			// ConsignmentIsMaster
			// 
			ConsignmentIsMaster.Activities.Add(WhileThereAreHousesToDelete);
			ConsignmentIsMaster.Activities.Add(SetMasterRecordKeyToDelete);
			ruleconditionreference5.ConditionName = "IsConsignmentMaster";
			ConsignmentIsMaster.Condition = ruleconditionreference5;
			ConsignmentIsMaster.Name = "ConsignmentIsMaster";
			// 
			// FaultHandlers
			// 
			FaultHandlers.Activities.Add(FaultHandler);
			FaultHandlers.Name = "FaultHandlers";
			// 
			// CancellationHandler
			// 
			CancellationHandler.Activities.Add(LogCancellation);
			CancellationHandler.Name = "CancellationHandler";
			// 
			// IfFinalRecordToDeleteSet
			// 
			IfFinalRecordToDeleteSet.Activities.Add(FinalRecordToDeleteSet);
			IfFinalRecordToDeleteSet.Name = "IfFinalRecordToDeleteSet";
			// 
			// IsConsignmentMaster
			// 
			IsConsignmentMaster.Activities.Add(ConsignmentIsMaster);
			IsConsignmentMaster.Activities.Add(ConsignmentIsNotMaster);
			IsConsignmentMaster.Name = "IsConsignmentMaster";
			// 
			// AgentInventory
			// 
			activitybind18.Name = "AgentFrxToCcsukWorkflow";
			activitybind18.Path = "Entity";
			AgentInventory.Name = "AgentInventory";
			AgentInventory.SetBinding(SerializableAgentInventoryPropertiesActivity.AgentInventorySummaryProperty, activitybind18);
			// 
			// AgentFrxToCcsukWorkflow
			// 
			this.Activities.Add(AgentInventory);
			this.Activities.Add(IsConsignmentMaster);
			this.Activities.Add(IfFinalRecordToDeleteSet);
			this.Activities.Add(CancellationHandler);
			this.Activities.Add(FaultHandlers);
			DestinationProcessUri = null;
			Entity = null;
			this.Name = "AgentFrxToCcsukWorkflow";
			RequestingClient = null;
			UserId = new Guid("00000000-0000-0000-0000-000000000000");
			this.CanModifyActivities = false;
		}
		#endregion
	}
}
