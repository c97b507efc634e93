namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Printing
{
	using System;
	using System.ComponentModel.Design;
	using System.Diagnostics;
	using System.Workflow.Activities;
	using System.Workflow.ComponentModel;
	using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
	using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;

	/// <summary>
	/// A class defining a workflow for printing a C88 report.
	/// </summary>
	public sealed class PrintC88ReportWorkflow : BaseBusinessObjectWorkflow
	{
		#region Fields (15)

		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity PrintC88Report;
		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity PrintC21Report;
		private System.Workflow.Activities.IfElseBranchActivity PrintC88;
		private System.Workflow.Activities.IfElseBranchActivity PrintC21;
		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintExportReportAndLoiActivity PrintEssReportAndLoi;
		private System.Workflow.Activities.IfElseActivity ShouldPrintC21;
		private System.Workflow.Activities.IfElseBranchActivity DeclarationIsExport;
		private System.Workflow.Activities.IfElseBranchActivity DeclarationIsImport;
		private System.Workflow.Activities.IfElseActivity IsDeclarationImport;
		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetC88ReportConfigurationActivity GetC88ReportConfiguration;
		private System.Workflow.ComponentModel.FaultHandlersActivity faultHandlersActivity1;
		private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
		private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetDeclarationTypeFromDeclarationActivity GetDeclarationType;

		#endregion Fields

		#region Constructors (1)

		/// <summary>
		/// Initializes a new instance of the <see cref="PrintC88ReportWorkflow"/> class.
		/// </summary>
		public PrintC88ReportWorkflow()
		{
			this.InitializeComponent();
		}

		#endregion Constructors

		#region Methods (1)

		// Private Methods (1) 

		/// <summary>
		/// Initializes the component.
		/// </summary>
		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("", "")]
		private void InitializeComponent()
		{
			this.CanModifyActivities = true;
			System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.Activities.Rules.RuleConditionReference reference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
			System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.Activities.Rules.RuleConditionReference reference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
			System.Workflow.Activities.Rules.RuleConditionReference reference3 = new System.Workflow.Activities.Rules.RuleConditionReference();
			System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
			this.PrintC88Report = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
			this.PrintC21Report = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
			this.PrintC88 = new System.Workflow.Activities.IfElseBranchActivity();
			this.PrintC21 = new System.Workflow.Activities.IfElseBranchActivity();
			this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
			this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
			this.PrintEssReportAndLoi = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintExportReportAndLoiActivity();
			this.ShouldPrintC21 = new System.Workflow.Activities.IfElseActivity();
			this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
			this.DeclarationIsExport = new System.Workflow.Activities.IfElseBranchActivity();
			this.DeclarationIsImport = new System.Workflow.Activities.IfElseBranchActivity();
			this.faultHandlersActivity1 = new System.Workflow.ComponentModel.FaultHandlersActivity();
			this.IsDeclarationImport = new System.Workflow.Activities.IfElseActivity();
			this.GetC88ReportConfiguration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetC88ReportConfigurationActivity();
			this.GetDeclarationType = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetDeclarationTypeFromDeclarationActivity();

			// 
			// PrintC88Report
			// 
			activitybind19.Name = "GetC88ReportConfiguration";
			activitybind19.Path = "Author";
			this.PrintC88Report.BadgeCode = null;
			this.PrintC88Report.Name = "PrintC88Report";
			activitybind1.Name = "GetC88ReportConfiguration";
			activitybind1.Path = "ObjectToPrint";
			activitybind2.Name = "GetC88ReportConfiguration";
			activitybind2.Path = "PrintClientName";
			activitybind3.Name = "GetC88ReportConfiguration";
			activitybind3.Path = "ReferenceNumber";
			this.PrintC88Report.ReportName = "C88Report";
			activitybind4.Name = "GetC88ReportConfiguration";
			activitybind4.Path = "UserRole";

			this.PrintC88Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
			this.PrintC88Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
			this.PrintC88Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
			this.PrintC88Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
			this.PrintC88Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));

			// 
			// PrintC21Report
			// 
			activitybind5.Name = "GetC88ReportConfiguration";
			activitybind5.Path = "Author";
			this.PrintC21Report.BadgeCode = null;
			this.PrintC21Report.Name = "PrintC21Report";
			activitybind6.Name = "GetC88ReportConfiguration";
			activitybind6.Path = "ObjectToPrint";
			activitybind7.Name = "GetC88ReportConfiguration";
			activitybind7.Path = "PrintClientName";
			activitybind8.Name = "GetC88ReportConfiguration";
			activitybind8.Path = "ReferenceNumber";
			this.PrintC21Report.ReportName = "C21Report";
			activitybind9.Name = "GetC88ReportConfiguration";
			activitybind9.Path = "UserRole";

			this.PrintC21Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
			this.PrintC21Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
			this.PrintC21Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
			this.PrintC21Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
			this.PrintC21Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));

			// 
			// PrintC88
			// 
			this.PrintC88.Activities.Add(this.PrintC88Report);
			this.PrintC88.Name = "PrintC88";

			// 
			// PrintC21
			// 
			this.PrintC21.Activities.Add(this.PrintC21Report);
			reference1.ConditionName = "IsDeclarationTypeIcr";
			this.PrintC21.Condition = reference1;
			this.PrintC21.Name = "PrintC21";

			// 
			// ThrowAfterLogging
			// 
			activitybind10.Name = "FaultHandler";
			activitybind10.Path = "Fault";
			activitybind20.Name = "FaultHandler";
			activitybind20.Path = "FaultType";
			this.ThrowAfterLogging.Name = "ThrowAfterLogging";
			this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
			this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));

			// 
			// EnterpriseLibraryLogException
			// 
			activitybind11.Name = "FaultHandler";
			activitybind11.Path = "Fault";
			this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
			this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));

			// 
			// PrintEssReportAndLoi
			// 
			activitybind21.Name = "GetC88ReportConfiguration";
			activitybind21.Path = "Author";
			this.PrintEssReportAndLoi.BadgeCode = null;
			activitybind12.Name = "PrintC88ReportWorkflow";
			activitybind12.Path = "Entity";
			this.PrintEssReportAndLoi.LoiReportName = "EssLoiReport";
			this.PrintEssReportAndLoi.Name = "PrintEssReportAndLoi";
			activitybind13.Name = "GetC88ReportConfiguration";
			activitybind13.Path = "DeclarationBusinessObjectSummary";
			activitybind14.Name = "GetC88ReportConfiguration";
			activitybind14.Path = "PrintClientName";
			activitybind15.Name = "GetC88ReportConfiguration";
			activitybind15.Path = "ReferenceNumber";
			this.PrintEssReportAndLoi.ReportName = "EssReport";
			activitybind16.Name = "GetC88ReportConfiguration";
			activitybind16.Path = "UserRole";

			this.PrintEssReportAndLoi.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintExportReportAndLoiActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
			this.PrintEssReportAndLoi.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintExportReportAndLoiActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
			this.PrintEssReportAndLoi.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintExportReportAndLoiActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
			this.PrintEssReportAndLoi.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintExportReportAndLoiActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
			this.PrintEssReportAndLoi.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintExportReportAndLoiActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
			this.PrintEssReportAndLoi.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.PrintExportReportAndLoiActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));

			// 
			// ShouldPrintC21
			// 
			this.ShouldPrintC21.Activities.Add(this.PrintC21);
			this.ShouldPrintC21.Activities.Add(this.PrintC88);
			this.ShouldPrintC21.Name = "ShouldPrintC21";

			// 
			// FaultHandler
			// 
			this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
			this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
			this.FaultHandler.FaultType = typeof(System.Exception);
			this.FaultHandler.Name = "FaultHandler";

			// 
			// DeclarationIsExport
			// 
			this.DeclarationIsExport.Activities.Add(this.PrintEssReportAndLoi);
			reference2.ConditionName = "DeclarationIsExportType";
			this.DeclarationIsExport.Condition = reference2;
			this.DeclarationIsExport.Name = "DeclarationIsExport";

			// 
			// DeclarationIsImport
			// 
			this.DeclarationIsImport.Activities.Add(this.ShouldPrintC21);
			reference3.ConditionName = "DeclarationIsImportType";
			this.DeclarationIsImport.Condition = reference3;
			this.DeclarationIsImport.Name = "DeclarationIsImport";

			// 
			// faultHandlersActivity1
			// 
			this.faultHandlersActivity1.Activities.Add(this.FaultHandler);
			this.faultHandlersActivity1.Name = "faultHandlersActivity1";

			// 
			// IsDeclarationImport
			// 
			this.IsDeclarationImport.Activities.Add(this.DeclarationIsImport);
			this.IsDeclarationImport.Activities.Add(this.DeclarationIsExport);
			this.IsDeclarationImport.Name = "IsDeclarationImport";

			// 
			// GetC88ReportConfiguration
			// 
			activitybind17.Name = "PrintC88ReportWorkflow";
			activitybind17.Path = "Entity";
			this.GetC88ReportConfiguration.Name = "GetC88ReportConfiguration";
			this.GetC88ReportConfiguration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetC88ReportConfigurationActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
			activitybind18.Name = "PrintC88ReportWorkflow";
			activitybind18.Path = "Entity";

			// 
			// GetDeclarationType
			// 
			this.GetDeclarationType.Name = "GetDeclarationType";
			this.GetDeclarationType.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetDeclarationTypeFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));

			// 
			// PrintC88ReportWorkflow
			// 
			this.Activities.Add(this.GetDeclarationType);
			this.Activities.Add(this.GetC88ReportConfiguration);
			this.Activities.Add(this.IsDeclarationImport);
			this.Activities.Add(this.faultHandlersActivity1);
			this.DestinationProcessUri = null;
			this.Entity = null;
			this.Name = "PrintC88ReportWorkflow";
			this.RequestingClient = null;
			this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");

			this.CanModifyActivities = false;
		}

		#endregion Methods
	}
}
