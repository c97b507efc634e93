using System.ComponentModel;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn
{
	partial class FindAgentInventoryFromFsnMessageActivity
	{
		#region Designer generated code

		[System.Diagnostics.DebuggerNonUserCode]
		private void InitializeComponent()
		{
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
			System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
			this.CanModifyActivities = true;
			this.FindAgentInventory = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity();
			this.RetrieveAirWaybillDetailsFromCimfsnMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.RetrieveAirWaybillDetailsFromCimfsnMessageActivity();
			this.LookupBadgeFromPima = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity();
			// 
			// LookupBadgeFromPima
			// 
			activitybind1.Name = "LookupBadgeFromPima";
			activitybind1.Path = "Badge";
			this.LookupBadgeFromPima.CodeType = CYRETIX.Sequoia.EdiMessages.CodeLookup.CodeType.Badge;
			// 
			// RetrieveAirWaybillDetailsFromCimfsnMessage
			// 
			activitybind2.Name = "RetrieveAirWaybillDetailsFromCimfsnMessage";
			activitybind2.Path = "Airport";
			activitybind3.Name = "RetrieveAirWaybillDetailsFromCimfsnMessage";
			activitybind3.Path = "Prefix";
			activitybind4.Name = "RetrieveAirWaybillDetailsFromCimfsnMessage";
			activitybind4.Path = "House";
			activitybind5.Name = "RetrieveAirWaybillDetailsFromCimfsnMessage";
			activitybind5.Path = "Master";
			activitybind6.Name = "RetrieveAirWaybillDetailsFromCimfsnMessage";
			activitybind6.Path = "Shed";
			activitybind7.Name = "RetrieveAirWaybillDetailsFromCimfsnMessage";
			activitybind7.Path = "Split";
			// 
			// FindAgentInventory
			// 
			this.FindAgentInventory.Name = "FindAgentInventory";
			this.FindAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.AgentCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
			this.FindAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.AirportCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
			this.FindAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.AirWaybillPrefixProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
			this.FindAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.HouseAirWaybillNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
			this.FindAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.MasterAirWaybillNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
			this.FindAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.ShedCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
			this.FindAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.SplitReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
			// 
			// RetrieveAirWaybillDetailsFromCimfsnMessage
			// 
			activitybind8.Name = "FindAgentInventoryFromFsnMessageActivity";
			activitybind8.Path = "CimfsnMessage";
			this.RetrieveAirWaybillDetailsFromCimfsnMessage.Name = "RetrieveAirWaybillDetailsFromCimfsnMessage";
			this.RetrieveAirWaybillDetailsFromCimfsnMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn.RetrieveAirWaybillDetailsFromCimfsnMessageActivity.CimfsnMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
			// 
			// LookupBadgeFromPima
			// 
			activitybind9.Name = "FindAgentInventoryFromFsnMessageActivity";
			activitybind9.Path = "Gateway";
			activitybind10.Name = "FindAgentInventoryFromFsnMessageActivity";
			activitybind10.Path = "CimfsnMessage";
			this.LookupBadgeFromPima.Name = "LookupBadgeFromPima";
			activitybind11.Name = "FindAgentInventoryFromFsnMessageActivity";
			activitybind11.Path = "CimfsnMessage.RecipientAddress";
			this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.PimaAddressProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
			this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.MessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
			this.LookupBadgeFromPima.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.LookupBadgeFromPimaActivity.GatewayNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
			// 
			// FindAgentInventoryFromFsnMessageActivity
			// 
			this.Activities.Add(this.LookupBadgeFromPima);
			this.Activities.Add(this.RetrieveAirWaybillDetailsFromCimfsnMessage);
			this.Activities.Add(this.FindAgentInventory);
			this.Name = "FindAgentInventoryFromFsnMessageActivity";
			this.CanModifyActivities = false;

		}

		#endregion

		private UtilityActivities.LookupBadgeFromPimaActivity LookupBadgeFromPima;
		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity FindAgentInventory;
		private RetrieveAirWaybillDetailsFromCimfsnMessageActivity RetrieveAirWaybillDetailsFromCimfsnMessage;
	}
}
