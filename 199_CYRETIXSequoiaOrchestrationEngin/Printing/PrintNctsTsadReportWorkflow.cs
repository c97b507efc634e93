namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Printing
{
	using System;
	using System.ComponentModel.Design;
	using System.Diagnostics;
	using System.Workflow.Activities;
	using System.Workflow.ComponentModel;
	using CYRETIX.Sequoia.Common.EnterpriseLibrary;
	using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts;
	using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;

	/// <summary>
	/// A class defining a workflow for printing an NCTS TSAD report.
	/// </summary>
	public sealed class PrintNctsTsadReportWorkflow : BaseBusinessObjectWorkflow
	{
		#region Fields (9)

		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity PrintNctsTadAndLoiReports;
		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogCancellation;
		private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
		private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandlers;
		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity PrintTadReportFailed;
		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
		private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
		private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromNctsDeclarationActivity GetPrintConfigurationFromNctsDeclaration;

		#endregion Fields

		#region Constructors (1)

		/// <summary>
		/// Initializes a new instance of the <see cref="PrintNctsTsadReportWorkflow"/> class.
		/// </summary>
		public PrintNctsTsadReportWorkflow()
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
			System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
			this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
			this.PrintTadReportFailed = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity();
			this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
			this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
			this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
			this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
			this.CancellationHandlers = new System.Workflow.ComponentModel.CancellationHandlerActivity();
			this.PrintNctsTadAndLoiReports = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity();
			this.GetPrintConfigurationFromNctsDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromNctsDeclarationActivity();

			// 
			// ThrowAfterLogging
			// 
			activitybind1.Name = "FaultHandler";
			activitybind1.Path = "Fault";
			activitybind2.Name = "FaultHandler";
			activitybind2.Path = "FaultType";
			this.ThrowAfterLogging.Name = "ThrowAfterLogging";
			this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
			this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));

			// 
			// PrintTadReportFailed
			// 
			activitybind3.Name = "PrintNctsTsadReportWorkflow";
			activitybind3.Path = "RequestingClient";
			activitybind4.Name = "FaultHandler";
			activitybind4.Path = "Fault";
			this.PrintTadReportFailed.EventName = "sendPrintNctsTadReportFailed";
			this.PrintTadReportFailed.Name = "PrintTadReportFailed";
			this.PrintTadReportFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
			this.PrintTadReportFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));

			// 
			// EnterpriseLibraryLogException
			// 
			activitybind5.Name = "FaultHandler";
			activitybind5.Path = "Fault";
			this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
			this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));

			// 
			// FaultHandler
			// 
			this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
			this.FaultHandler.Activities.Add(this.PrintTadReportFailed);
			this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
			this.FaultHandler.FaultType = typeof(System.Exception);
			this.FaultHandler.Name = "FaultHandler";

			// 
			// LogCancellation
			// 
			this.LogCancellation.LogPriority = Priority.Highest;
			this.LogCancellation.Name = "LogCancellation";
			this.LogCancellation.TextToLog = "The PrintNctsTsadReport workflow was cancelled";

			// 
			// FaultHandlers
			// 
			this.FaultHandlers.Activities.Add(this.FaultHandler);
			this.FaultHandlers.Name = "FaultHandlers";

			// 
			// CancellationHandlers
			// 
			this.CancellationHandlers.Activities.Add(this.LogCancellation);
			this.CancellationHandlers.Name = "CancellationHandlers";

			// 
			// PrintNctsTadAndLoiReports
			// 
			activitybind6.Name = "PrintNctsTsadReportWorkflow";
			activitybind6.Path = "RequestingClient";
			activitybind7.Name = "GetPrintConfigurationFromNctsDeclaration";
			activitybind7.Path = "Badge";
			this.PrintNctsTadAndLoiReports.LoiReportName = "TsadLoiReport";
			this.PrintNctsTadAndLoiReports.Name = "PrintNctsTadAndLoiReports";
			activitybind8.Name = "PrintNctsTsadReportWorkflow";
			activitybind8.Path = "Entity";
			activitybind9.Name = "GetPrintConfigurationFromNctsDeclaration";
			activitybind9.Path = "NctsDeclarationBusinessObjectSummary";
			activitybind10.Name = "GetPrintConfigurationFromNctsDeclaration";
			activitybind10.Path = "PrintClientName";
			this.PrintNctsTadAndLoiReports.ReferenceNumber = "A";
			this.PrintNctsTadAndLoiReports.ReportName = "TsadReport";
			activitybind11.Name = "GetPrintConfigurationFromNctsDeclaration";
			activitybind11.Path = "UserRole";

			this.PrintNctsTadAndLoiReports.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity.BadgeCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
			this.PrintNctsTadAndLoiReports.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
			this.PrintNctsTadAndLoiReports.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
			this.PrintNctsTadAndLoiReports.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
			this.PrintNctsTadAndLoiReports.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity.NctsDeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
			this.PrintNctsTadAndLoiReports.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts.PrintNctsTadAndLoiReportsActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));

			// 
			// GetPrintConfigurationFromNctsDeclaration
			// 
			activitybind12.Name = "PrintNctsTsadReportWorkflow";
			activitybind12.Path = "Entity";
			this.GetPrintConfigurationFromNctsDeclaration.Name = "GetPrintConfigurationFromNctsDeclaration";
			this.GetPrintConfigurationFromNctsDeclaration.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.GetPrintConfigurationFromNctsDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromNctsDeclarationActivity.NctsDeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));

			// 
			// PrintNctsTsadReportWorkflow
			// 
			this.Activities.Add(this.GetPrintConfigurationFromNctsDeclaration);
			this.Activities.Add(this.PrintNctsTadAndLoiReports);
			this.Activities.Add(this.CancellationHandlers);
			this.Activities.Add(this.FaultHandlers);
			this.DestinationProcessUri = null;
			this.Entity = null;
			this.Name = "PrintNctsTsadReportWorkflow";
			this.RequestingClient = null;
			this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");

			this.CanModifyActivities = false;
		}

		#endregion Methods
	}
}
