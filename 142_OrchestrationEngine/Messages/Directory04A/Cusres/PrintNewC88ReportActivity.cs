#pragma warning disable 1634, 1691

using System;
using System.CodeDom.Compiler;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages;
using System.Diagnostics;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
	/// <summary>
	/// Represents a sequence of activities in a workflow.
	/// </summary>
	
	[ActivityValidator(typeof(PrintNewC88ReportActivity.PrintNewC88ReportActivityValidator))]
	public class PrintNewC88ReportActivity : SequenceActivity
	{
		public PrintNewC88ReportActivity()
		{
			InitializeComponent();
		}

		public string SourceGateway
		{
			get
			{
				return (string)GetValue(SourceGatewayProperty);
			}
			set
			{
				SetValue(SourceGatewayProperty, value);
			}
		}

		public static readonly DependencyProperty SourceGatewayProperty = DependencyProperty.Register(
			"SourceGateway", typeof(string), typeof(PrintNewC88ReportActivity), new PropertyMetadata(DependencyPropertyOptions.Default));

		public IEdiMessage CusresMessage
		{
			get
			{
				return (IEdiMessage)GetValue(CusresMessageProperty);
			}
			set
			{
				SetValue(CusresMessageProperty, value);
			}
		}

		public static readonly DependencyProperty CusresMessageProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<PrintNewC88ReportActivity>(x => x.CusresMessage), typeof(IEdiMessage), typeof(PrintNewC88ReportActivity));
		public BusinessObjectSummary DeclarationSummary
		{
			get
			{
				return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty);
			}
			set
			{
				SetValue(DeclarationSummaryProperty, value);
			}
		}

		public static readonly DependencyProperty DeclarationSummaryProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<PrintNewC88ReportActivity>(x => x.DeclarationSummary), typeof(BusinessObjectSummary), typeof(PrintNewC88ReportActivity));
		private PrintReportActivity PrintC88Report;

		private PrintDtiReportActivity GetC88ReportDetails;

		private IfElseBranchActivity C88Required;

		private IfElseActivity CheckC88Required;

		private DetermineC88PrintRequiredActivity DetermineC88PrintRequired;

		private class PrintNewC88ReportActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var activity = obj as PrintNewC88ReportActivity;

				if (activity == null)
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PrintNewC88ReportActivity)));

				ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

				if (activity.Parent != null)
				{
					CheckCusresMessage(activity, errors);
					CheckDeclarationSummary(activity, errors);
				}

				return errors;
			}

			private static void CheckCusresMessage(PrintNewC88ReportActivity activity, ValidationErrorCollection errors)
			{
				if (activity.CusresMessage == null &&
					activity.GetBinding(CusresMessageProperty) == null)
				{
					var propertyName = activity.GetMemberName(x => x.CusresMessage);

					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
						propertyName), 5001) { PropertyName = propertyName };
					errors.Add(error);
				}
			}

			private static void CheckDeclarationSummary(PrintNewC88ReportActivity activity, ValidationErrorCollection errors)
			{
				if (activity.DeclarationSummary == null &&
					activity.GetBinding(DeclarationSummaryProperty) == null)
				{
					var propertyName = activity.GetMemberName(x => x.DeclarationSummary);

					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
						propertyName), 5001) { PropertyName = propertyName };
					errors.Add(error);
				}
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("", "")]
		private void InitializeComponent() 
		{
			this.CanModifyActivities = true;
			ActivityBind activitybind1 = new ActivityBind();
			ActivityBind activitybind2 = new ActivityBind();
			ActivityBind activitybind3 = new ActivityBind();
			ActivityBind activitybind4 = new ActivityBind();
			ActivityBind activitybind5 = new ActivityBind();
			ActivityBind activitybind6 = new ActivityBind();
			ActivityBind activitybind7 = new ActivityBind();
			ActivityBind activitybind8 = new ActivityBind();
			RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
			ActivityBind activitybind9 = new ActivityBind();
			ActivityBind activitybind10 = new ActivityBind();
			ActivityBind activitybind11 = new ActivityBind();
			this.PrintC88Report = new PrintReportActivity();
			this.GetC88ReportDetails = new PrintDtiReportActivity();
			this.C88Required = new IfElseBranchActivity();
			this.CheckC88Required = new IfElseActivity();
			this.DetermineC88PrintRequired = new DetermineC88PrintRequiredActivity();
			// 
			// activitybind1
			// 
			activitybind1.Name = "GetC88ReportDetails";
			activitybind1.Path = "Author";
			// 
			// activitybind2
			// 
			activitybind2.Name = "GetC88ReportDetails";
			activitybind2.Path = "BadgeCode";
			// 
			// PrintC88Report
			// 
			this.PrintC88Report.Name = "PrintC88Report";
			// 
			// activitybind3
			// 
			activitybind3.Name = "PrintNewC88ReportActivity";
			activitybind3.Path = "DeclarationSummary";
			// 
			// activitybind4
			// 
			activitybind4.Name = "GetC88ReportDetails";
			activitybind4.Path = "PrintClientName";
			// 
			// activitybind5
			// 
			activitybind5.Name = "GetC88ReportDetails";
			activitybind5.Path = "ReferenceNumber";
			// 
			// PrintC88Report
			// 
			this.PrintC88Report.ReportName = "C88Report";
			// 
			// activitybind6
			// 
			activitybind6.Name = "GetC88ReportDetails";
			activitybind6.Path = "UserRole";
			// 
			// PrintC88Report
			// 
			this.PrintC88Report.SetBinding(PrintReportActivity.AuthorProperty, ((ActivityBind)(activitybind1)));
			this.PrintC88Report.SetBinding(PrintReportActivity.BadgeCodeProperty, ((ActivityBind)(activitybind2)));
			this.PrintC88Report.SetBinding(PrintReportActivity.PrintClientNameProperty, ((ActivityBind)(activitybind4)));
			this.PrintC88Report.SetBinding(PrintReportActivity.ReferenceNumberProperty, ((ActivityBind)(activitybind5)));
			this.PrintC88Report.SetBinding(PrintReportActivity.UserRoleProperty, ((ActivityBind)(activitybind6)));
			this.PrintC88Report.SetBinding(PrintReportActivity.ObjectToPrintProperty, ((ActivityBind)(activitybind3)));
			// 
			// activitybind7
			// 
			activitybind7.Name = "PrintNewC88ReportActivity";
			activitybind7.Path = "DeclarationSummary";
			// 
			// GetC88ReportDetails
			// 
			this.GetC88ReportDetails.Name = "GetC88ReportDetails";
			this.GetC88ReportDetails.SadAcceptanceResponseBusinessObjectSummary = null;
			// 
			// activitybind8
			// 
			activitybind8.Name = "PrintNewC88ReportActivity";
			activitybind8.Path = "CusresMessage";
			// 
			// GetC88ReportDetails
			// 
			this.GetC88ReportDetails.SetBinding(PrintDtiReportActivity.DeclarationBusinessObjectSummaryProperty, ((ActivityBind)(activitybind7)));
			this.GetC88ReportDetails.SetBinding(PrintDtiReportActivity.SourceMessageProperty, ((ActivityBind)(activitybind8)));
			// 
			// C88Required
			// 
			this.C88Required.Activities.Add(this.GetC88ReportDetails);
			this.C88Required.Activities.Add(this.PrintC88Report);
			ruleconditionreference1.ConditionName = "IsC88Required";
			this.C88Required.Condition = ruleconditionreference1;
			this.C88Required.Name = "C88Required";
			// 
			// CheckC88Required
			// 
			this.CheckC88Required.Activities.Add(this.C88Required);
			this.CheckC88Required.Name = "CheckC88Required";
			// 
			// activitybind9
			// 
			activitybind9.Name = "PrintNewC88ReportActivity";
			activitybind9.Path = "CusresMessage";
			// 
			// activitybind10
			// 
			activitybind10.Name = "PrintNewC88ReportActivity";
			activitybind10.Path = "DeclarationSummary";
			// 
			// DetermineC88PrintRequired
			// 
			this.DetermineC88PrintRequired.Name = "DetermineC88PrintRequired";
			// 
			// activitybind11
			// 
			activitybind11.Name = "PrintNewC88ReportActivity";
			activitybind11.Path = "SourceGateway";
			// 
			// DetermineC88PrintRequired
			// 
			this.DetermineC88PrintRequired.SetBinding(DetermineC88PrintRequiredActivity.DeclarationSummaryProperty, ((ActivityBind)(activitybind10)));
			this.DetermineC88PrintRequired.SetBinding(DetermineC88PrintRequiredActivity.SourceGatewayProperty, ((ActivityBind)(activitybind11)));
			this.DetermineC88PrintRequired.SetBinding(DetermineC88PrintRequiredActivity.CusresMessageProperty, ((ActivityBind)(activitybind9)));
			// 
			// PrintNewC88ReportActivity
			// 
			this.Activities.Add(this.DetermineC88PrintRequired);
			this.Activities.Add(this.CheckC88Required);
			this.Name = "PrintNewC88ReportActivity";
			this.CanModifyActivities = false;
		}
	}
}
#pragma warning restore 1634, 1691
