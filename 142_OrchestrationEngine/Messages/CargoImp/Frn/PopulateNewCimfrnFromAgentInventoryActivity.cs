/*
 * Fills a newly created FrnMessage from an agent inventory record. Execute loads the inventory
 * from the summary in MessageInformationSource through a new persistence manager. It then resolves
 * the sender and recipient addresses through the base class's LookupAddress and copies the air
 * waybill, agent and shed fields onto the message.
 */
using System;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Frn;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Frn
{
	public class PopulateNewCimfrnFromAgentInventoryActivity : BasePopulateMessageActivity
	{
		public PopulateNewCimfrnFromAgentInventoryActivity()
		{
			InitializeComponent();
		}

		protected override void CheckMessageType()
		{
			if (!(NewMessage is FrnMessage))
				throw new InvalidOperationException("Workflow must be FrnMessage");
		}

		protected override System.Workflow.ComponentModel.ActivityExecutionStatus Execute(
			System.Workflow.ComponentModel.ActivityExecutionContext executionContext)
		{
			// The as cast yields null for any other source type, and the Check call that follows
			// tests for that.
			var agentInventorySummary = MessageInformationSource as BusinessObjectSummary;
			Check.ObjectNotNull(agentInventorySummary, "agentInventorySummary");

			var persistenceManagerFactory = new PersistenceManagerFactory();
			var persistenceManager = persistenceManagerFactory.CreatePersistenceManager();
			var agentInventory = agentInventorySummary.GetBusinessObject(persistenceManager) as AgentInventory;
			Check.ValidBusinessObject<AgentInventory>(agentInventory);

			Check.PropertyNotNull(NewMessage, "NewMessage");
			Check.CorrectMessageType<FrnMessage>(NewMessage);
			var cimfrn = NewMessage as FrnMessage;
			// The sender is looked up as an Egateway code from the inventory's badge code, which
			// is read through the IBadgeCodeProvider cast.
			cimfrn.SenderAddress = LookupAddress(((IBadgeCodeProvider)agentInventory).SenderBadgeCode,
			                                     executionContext,
			                                     cimfrn,
			                                     CodeType.Egateway);
			// The recipient key is the arrival port code followed directly by the shed code,
			// looked up as a Sita code. For example, port LHR and shed ABC give LHRABC.
			cimfrn.RecipientAddress = LookupAddress(agentInventory.Shed.UnLocation.IataPortCode
			                                        + agentInventory.Shed.Code,
			                                        executionContext,
			                                        cimfrn,
			                                        CodeType.Sita);

			// The remaining fields are copied straight from the loaded inventory and its shed, so
			// the shed's port code serves both in the recipient key and as AirportOfArrival.
			cimfrn.AgentCode = agentInventory.RenominateToAgent.Code;
			cimfrn.AirlinePrefix = agentInventory.AirWaybillPrefix;
			cimfrn.AirWaybillNumber = agentInventory.AirWaybillMaster;
			cimfrn.HouseAirwayBillNumber = agentInventory.AirWaybillHouse;
			cimfrn.SplitNumber = agentInventory.AirWaybillSplitReference;
			cimfrn.ShedCode = agentInventory.Shed.Code;
			cimfrn.AirportOfArrival = agentInventory.Shed.UnLocation.IataPortCode;
			return System.Workflow.ComponentModel.ActivityExecutionStatus.Closed;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		private void InitializeComponent()
		{
			Name = "PopulateNewCimfrnFromAgentInventoryActivity";
		}
	}
}
