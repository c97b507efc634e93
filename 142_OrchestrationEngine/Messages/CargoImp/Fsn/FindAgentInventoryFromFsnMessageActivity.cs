/*
 * Takes an EDI message and a gateway name and searches for an agent inventory record. Per the
 * designer code, the sequence runs three child activities in order. First it looks up a badge from
 * the message's recipient address. Next it pulls air waybill fields from the message. Last it
 * searches inventory, using the badge as agent code together with those fields. Each later child
 * reads the earlier children's output through activity bindings, so the order matters. A nested
 * validator requires both inputs to be set or bound when the activity sits inside a workflow.
 */
using System;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
using CYRETIX.Sequoia.Common.Resources;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn
{
	[LogWorkflowActivity]
	[ActivityValidator(typeof(FindAgentInventoryFromFsnMessageActivity.FindAgentInventoryFromFsnMessageActivityValidator))]
	public partial class FindAgentInventoryFromFsnMessageActivity : SequenceActivity
	{
		public FindAgentInventoryFromFsnMessageActivity()
		{
			// Builds the child sequence and its bindings; the forwarding properties below need the
			// FindAgentInventory child it creates.
			InitializeComponent();
		}

		/// <summary>
		/// The registered name is taken from the property expression, but the designer's binding
		/// paths use the literal string, so a rename must update both.
		/// </summary>
		public static readonly DependencyProperty CimfsnMessageProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindAgentInventoryFromFsnMessageActivity>(x => x.CimfsnMessage), typeof(IEdiMessage), typeof(FindAgentInventoryFromFsnMessageActivity));
		public IEdiMessage CimfsnMessage
		{
			get { return (IEdiMessage)GetValue(CimfsnMessageProperty); }
			set { SetValue(CimfsnMessageProperty, value); }
		}

		public static readonly DependencyProperty GatewayProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindAgentInventoryFromFsnMessageActivity>(x => x.Gateway), typeof(string), typeof(FindAgentInventoryFromFsnMessageActivity));
		public string Gateway
		{
			get { return (string)GetValue(GatewayProperty); }
			set { SetValue(GatewayProperty, value); }
		}

		/// <summary>
		/// Reads straight from the FindAgentInventory child, so the value reflects whatever that
		/// child holds at the moment it is read.
		/// </summary>
		public bool AgentInventoryRecordFound
		{
			get { return FindAgentInventory.AgentInventoryFound; }
		}

		public BusinessObjectSummary AgentInventorySummary
		{
			get { return FindAgentInventory.AgentInventorySummary; }
		}

		public string CustomsStatusCode
		{
			get { return FindAgentInventory.CustomsStatusCode; }
		}

		public bool Status1Set
		{
			get { return FindAgentInventory.Status1Set; }
		}

		#region Validator
		private class FindAgentInventoryFromFsnMessageActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				// Get the activity to validate
				var activity = obj as FindAgentInventoryFromFsnMessageActivity;

				if (activity == null)
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(FindAgentInventoryFromFsnMessageActivity)));

				// Extra errors are added to the base collection so that one list carries both
				// kinds.
				var baseErrors = base.ValidateProperties(manager, obj);

				// only do additional validation if not in the designer
				// check to see if there's a parent activity (Parent will only be null if in the designer)
				if (activity.Parent != null)
				{
					CheckCimfsnMessage(activity, baseErrors);
					CheckGateway(activity, baseErrors);
				}

				return baseErrors;
			}

			private static void CheckCimfsnMessage(FindAgentInventoryFromFsnMessageActivity activity, ValidationErrorCollection errors)
			{
				// A null value passes when a binding exists, because the bound source supplies it
				// at run time; only the case with neither adds error 5001, flagged as an error
				// rather than a warning.
				if ((activity.CimfsnMessage == null) && (activity.GetBinding(CimfsnMessageProperty) == null))
				{
					string propertyName = activity.GetMemberName(x => x.CimfsnMessage);
					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
					errors.Add(error);
				}
			}

			private static void CheckGateway(FindAgentInventoryFromFsnMessageActivity activity, ValidationErrorCollection errors)
			{
				// An empty gateway string passes this check; only null with no binding fails.
				if ((activity.Gateway == null) && (activity.GetBinding(GatewayProperty) == null))
				{
					string propertyName = activity.GetMemberName(x => x.Gateway);
					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
					errors.Add(error);
				}
			}
		}		
		#endregion
	}
}
