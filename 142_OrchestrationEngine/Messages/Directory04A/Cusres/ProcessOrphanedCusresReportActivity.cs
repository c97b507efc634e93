/*
 * Prints a report built from an incoming EDI message, or logs that no declaration was found.
 * InitializeComponent sets up three child steps in a fixed order. First, PopulatePrintObject
 * builds the print object from SourceMessage and Gateway. Next, GetPrintConfigurationForBadge
 * finds the print client for Badge. Last, the IsReportPrintable rule picks a branch: one prints
 * the object to that client with its author, reference number, report name and badge code, and the
 * other logs a medium-priority message. Later steps read earlier outputs through activity
 * bindings, so the order cannot change.
 */
using System;
using System.ComponentModel.Design;
using System.Linq;
using System.Linq.Expressions;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;
using CYRETIX.Sequoia.Common.Resources;
using Activity = System.Workflow.ComponentModel.Activity;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
	/// <summary>
	/// Connects the nested validator to workflow validation, so the input checks below run on this
	/// activity.
	/// </summary>
	[ActivityValidator(typeof(ProcessOrphanedCusresReportActivityValidator))]
	public class ProcessOrphanedCusresReportActivity : SequenceActivity
	{
		/// <summary>
		/// These child activities are created in InitializeComponent and added either to the
		/// sequence or to one of the if/else branches.
		/// </summary>
		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationForBadgeActivity GetPrintConfigurationForBadge;
		private System.Workflow.Activities.IfElseBranchActivity ReportTypeNotPrintable;
		private System.Workflow.Activities.IfElseBranchActivity ReportTypeH5N1P5P9S1;
		private System.Workflow.Activities.IfElseActivity CheckReportType;
		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogDeclarationNotFound;
		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity PopulatePrintObject;
		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity PrintReport;

		/// <summary>
		/// Each input is a dependency property so a parent workflow can bind it. The registered
		/// name comes from the property expression, so it stays in step with the property it backs.
		/// </summary>
		public static readonly DependencyProperty SourceMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<ProcessOrphanedCusresReportActivity>(activity => activity.SourceMessage),
			typeof(IEdiMessage), typeof(ProcessOrphanedCusresReportActivity));

		public static readonly DependencyProperty GatewayProperty = DependencyProperty.Register(Utilities.GetMemberName<ProcessOrphanedCusresReportActivity>(activity => activity.Gateway),
			typeof(string), typeof(ProcessOrphanedCusresReportActivity));

		public static readonly DependencyProperty BadgeProperty = DependencyProperty.Register(Utilities.GetMemberName<ProcessOrphanedCusresReportActivity>(activity => activity.Badge),
			typeof(string), typeof(ProcessOrphanedCusresReportActivity));

		/// <summary>
		/// Bound into PopulatePrintObject as its report message.
		/// </summary>
		public IEdiMessage SourceMessage
		{
			get { return (IEdiMessage)GetValue(SourceMessageProperty); }
			set { SetValue(SourceMessageProperty, value); }
		}
		
		/// <summary>
		/// Bound into PopulatePrintObject as its gateway name.
		/// </summary>
		public string Gateway
		{
			get { return (string)GetValue(GatewayProperty); }
			set { SetValue(GatewayProperty, value); }
		}
		
		/// <summary>
		/// Used twice: for the print-configuration lookup and as the badge code passed to
		/// PrintReport.
		/// </summary>
		public string Badge
		{
			get { return (string)GetValue(BadgeProperty); }
			set { SetValue(BadgeProperty, value); }
		}

		/// <summary>
		/// Builds and wires the child tree; without this call the sequence would have no steps.
		/// </summary>
		public ProcessOrphanedCusresReportActivity()
		{
			InitializeComponent();
		}

		private class ProcessOrphanedCusresReportActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				// Any other activity type throws here instead of adding a validation error.
				if (!(obj is ProcessOrphanedCusresReportActivity activity))
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(ProcessOrphanedCusresReportActivity)));

				var errors = base.ValidateProperties(manager, obj);

				// Inputs are checked only when the activity has a parent. An instance with no
				// parent has nothing to bind to, so no errors are added for it.
				if (activity.Parent != null)
				{
					CheckSourceMessage(activity, errors);
					CheckGateway(activity, errors);
					CheckBadge(activity, errors);
				}

				return errors;
			}
		}

		private static void CheckSourceMessage(ProcessOrphanedCusresReportActivity activity, ValidationErrorCollection errors)
		{
			// The check passes if a value is set or a binding exists; the binding's value is not
			// resolved here. Each missing input adds its own error, so all three can be reported
			// at once.
			if (activity.SourceMessage == null && activity.GetBinding(SourceMessageProperty) == null)
			{
				var name = activity.GetMemberName(x => x.SourceMessage);
				// PropertyName links the error to the exact property that is missing.
				var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001) { PropertyName = name };
				errors.Add(error);
			}
		}

		private static void CheckGateway(ProcessOrphanedCusresReportActivity activity, ValidationErrorCollection errors)
		{
			// Uses the same set-or-bound rule as CheckSourceMessage.
			if (activity.Gateway == null && activity.GetBinding(GatewayProperty) == null)
			{
				var name = activity.GetMemberName(x => x.Gateway);
				var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001) { PropertyName = name };
				errors.Add(error);
			}
		}

		private static void CheckBadge(ProcessOrphanedCusresReportActivity activity, ValidationErrorCollection errors)
		{
			// Uses the same set-or-bound rule, applied to Badge.
			if (activity.Badge == null && activity.GetBinding(BadgeProperty) == null)
			{
				var name = activity.GetMemberName(x => x.Badge);
				var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001) { PropertyName = name };
				errors.Add(error);
			}
		}

		#region Initialization
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		private void InitializeComponent()
		{
			this.CanModifyActivities = true;
			System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
			System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
			this.LogDeclarationNotFound = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
			this.PrintReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
			this.ReportTypeNotPrintable = new System.Workflow.Activities.IfElseBranchActivity();
			this.ReportTypeH5N1P5P9S1 = new System.Workflow.Activities.IfElseBranchActivity();
			this.CheckReportType = new System.Workflow.Activities.IfElseActivity();
			this.GetPrintConfigurationForBadge = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationForBadgeActivity();
			this.PopulatePrintObject = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity();
			// 
			// LogDeclarationNotFound
			// 
			this.LogDeclarationNotFound.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Medium;
			this.LogDeclarationNotFound.Name = "LogDeclarationNotFound";
			this.LogDeclarationNotFound.TextToLog = "Unable to find Declaration from received Cusres message";
			// 
			// activitybind5
			// 
			activitybind5.Name = "PopulatePrintObject";
			activitybind5.Path = "Author";
			// 
			// activitybind2
			// 
			activitybind2.Name = "ProcessOrphanedCusresReportActivity";
			activitybind2.Path = "Badge";
			// 
			// PrintReport
			// 
			this.PrintReport.Name = "PrintReport";
			activitybind4.Name = "PopulatePrintObject";
			activitybind4.Path = "ObjectToPrint";
			activitybind1.Name = "GetPrintConfigurationForBadge";
			activitybind1.Path = "PrintClientName";
			activitybind7.Name = "PopulatePrintObject";
			activitybind7.Path = "ReferenceNumber";
			activitybind8.Name = "PopulatePrintObject";
			activitybind8.Path = "ReportName";
			this.PrintReport.UserRole = "";
			this.PrintReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, activitybind4);
			this.PrintReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, activitybind1);
			this.PrintReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, activitybind7);
			this.PrintReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReportNameProperty, activitybind8);
			this.PrintReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, activitybind5);
			this.PrintReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.BadgeCodeProperty, activitybind2);
			// 
			// ReportTypeNotPrintable
			// 
			this.ReportTypeNotPrintable.Activities.Add(this.LogDeclarationNotFound);
			this.ReportTypeNotPrintable.Name = "ReportTypeNotPrintable";
			// 
			// ReportTypeH5N1P5P9S1
			// 
			this.ReportTypeH5N1P5P9S1.Activities.Add(this.PrintReport);
			ruleconditionreference1.ConditionName = "IsReportPrintable";
			this.ReportTypeH5N1P5P9S1.Condition = ruleconditionreference1;
			this.ReportTypeH5N1P5P9S1.Name = "ReportTypeH5N1P5P9S1";
			// 
			// CheckReportType
			// 
			this.CheckReportType.Activities.Add(this.ReportTypeH5N1P5P9S1);
			this.CheckReportType.Activities.Add(this.ReportTypeNotPrintable);
			this.CheckReportType.Description = "Currently only certain report types print from this print object hence checking t" +
				"he report type.";
			this.CheckReportType.Name = "CheckReportType";
			activitybind6.Name = "ProcessOrphanedCusresReportActivity";
			activitybind6.Path = "Badge";
			// 
			// GetPrintConfigurationForBadge
			// 
			this.GetPrintConfigurationForBadge.Name = "GetPrintConfigurationForBadge";
			this.GetPrintConfigurationForBadge.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationForBadgeActivity.BadgeProperty, activitybind6);
			// 
			// PopulatePrintObject
			// 
			this.PopulatePrintObject.BadgeCode = null;
			activitybind3.Name = "ProcessOrphanedCusresReportActivity";
			activitybind3.Path = "Gateway";
			this.PopulatePrintObject.Name = "PopulatePrintObject";
			activitybind9.Name = "ProcessOrphanedCusresReportActivity";
			activitybind9.Path = "SourceMessage";
			this.PopulatePrintObject.ReportOwnerObjectId = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.PopulatePrintObject.ReportUserId = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.PopulatePrintObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.GatewayNameProperty, activitybind3);
			this.PopulatePrintObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PopulatePrintObjectFromMessageActivity.ReportMessageProperty, activitybind9);
			// 
			// ProcessOrphanedCusresReportActivity
			// 
			this.Activities.Add(this.PopulatePrintObject);
			this.Activities.Add(this.GetPrintConfigurationForBadge);
			this.Activities.Add(this.CheckReportType);
			this.Name = "ProcessOrphanedCusresReportActivity";
			this.CanModifyActivities = false;
		}

		#endregion
	}
}
