using System;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.Workflow.ComponentModel;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Printing
{
    /// <summary>
    /// Prints an TAD or a LOI document for an Ncts declaration
    /// </summary>
    public sealed class PrintNctsTadReportWorkflow : BaseBusinessObjectWorkflow
    {
        private PrintNctsTadAndLoiReportsActivity PrintNctsTadAndLoiReports;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private FaultHandlersActivity FaultHandlers;
        private CancellationHandlerActivity CancellationHandlers;
        private PublishNotificationActivity PrintTadReportFailed;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private FaultHandlerActivity FaultHandler;
        private ThrowActivity ThrowAfterLogging;
        private GetPrintConfigurationFromNctsDeclarationActivity GetPrintConfigurationFromNctsDeclaration;

        public PrintNctsTadReportWorkflow()
        {
            InitializeComponent();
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
            ActivityBind activitybind9 = new ActivityBind();
            ActivityBind activitybind10 = new ActivityBind();
            ActivityBind activitybind11 = new ActivityBind();
            ActivityBind activitybind12 = new ActivityBind();
            this.ThrowAfterLogging = new ThrowActivity();
            this.PrintTadReportFailed = new PublishNotificationActivity();
            this.EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.CancellationHandlers = new CancellationHandlerActivity();
            this.PrintNctsTadAndLoiReports = new PrintNctsTadAndLoiReportsActivity();
            this.GetPrintConfigurationFromNctsDeclaration = new GetPrintConfigurationFromNctsDeclarationActivity();
            // 
            // ThrowAfterLogging
            // 
            activitybind1.Name = "FaultHandler";
            activitybind1.Path = "Fault";
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, activitybind1);
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, activitybind2);
            // 
            // PrintTadReportFailed
            // 
            activitybind3.Name = "PrintNctsTadReportWorkflow";
            activitybind3.Path = "RequestingClient";
            activitybind4.Name = "FaultHandler";
            activitybind4.Path = "Fault";
            this.PrintTadReportFailed.EventName = "sendPrintNctsTadReportFailed";
            this.PrintTadReportFailed.Name = "PrintTadReportFailed";
            this.PrintTadReportFailed.SetBinding(PublishNotificationActivity.ClientNameProperty, activitybind3);
            this.PrintTadReportFailed.SetBinding(PublishNotificationActivity.ContentToSendProperty, activitybind4);
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind5.Name = "FaultHandler";
            activitybind5.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind5);
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PrintTadReportFailed);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = Priority.Normal;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The PrintNctsTadReport workflow was cancelled";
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
            activitybind6.Name = "PrintNctsTadReportWorkflow";
            activitybind6.Path = "RequestingClient";
            activitybind7.Name = "GetPrintConfigurationFromNctsDeclaration";
            activitybind7.Path = "Badge";
            this.PrintNctsTadAndLoiReports.LoiReportName = "TadLoiReport";
            this.PrintNctsTadAndLoiReports.Name = "PrintNctsTadAndLoiReports";
            activitybind8.Name = "PrintNctsTadReportWorkflow";
            activitybind8.Path = "Entity";
            activitybind9.Name = "GetPrintConfigurationFromNctsDeclaration";
            activitybind9.Path = "NctsDeclarationBusinessObjectSummary";
            activitybind10.Name = "GetPrintConfigurationFromNctsDeclaration";
            activitybind10.Path = "PrintClientName";
            this.PrintNctsTadAndLoiReports.ReferenceNumber = "A";
            this.PrintNctsTadAndLoiReports.ReportName = "TadReport";
            activitybind11.Name = "GetPrintConfigurationFromNctsDeclaration";
            activitybind11.Path = "UserRole";
            this.PrintNctsTadAndLoiReports.SetBinding(PrintNctsTadAndLoiReportsActivity.BadgeCodeProperty, activitybind7);
            this.PrintNctsTadAndLoiReports.SetBinding(PrintNctsTadAndLoiReportsActivity.AuthorProperty, activitybind6);
            this.PrintNctsTadAndLoiReports.SetBinding(PrintNctsTadAndLoiReportsActivity.UserRoleProperty, activitybind11);
            this.PrintNctsTadAndLoiReports.SetBinding(PrintNctsTadAndLoiReportsActivity.PrintClientNameProperty, activitybind10);
            this.PrintNctsTadAndLoiReports.SetBinding(PrintNctsTadAndLoiReportsActivity.NctsDeclarationBusinessObjectSummaryProperty, activitybind8);
            this.PrintNctsTadAndLoiReports.SetBinding(PrintNctsTadAndLoiReportsActivity.ObjectToPrintProperty, activitybind9);
            // 
            // GetPrintConfigurationFromNctsDeclaration
            // 
            this.GetPrintConfigurationFromNctsDeclaration.Name = "GetPrintConfigurationFromNctsDeclaration";
            activitybind12.Name = "PrintNctsTadReportWorkflow";
            activitybind12.Path = "Entity";
            this.GetPrintConfigurationFromNctsDeclaration.UserId = new Guid("00000000-0000-0000-0000-000000000000");
            this.GetPrintConfigurationFromNctsDeclaration.SetBinding(GetPrintConfigurationFromNctsDeclarationActivity.NctsDeclarationBusinessObjectSummaryProperty, activitybind12);
            // 
            // PrintNctsTadReportWorkflow
            // 
            this.Activities.Add(this.GetPrintConfigurationFromNctsDeclaration);
            this.Activities.Add(this.PrintNctsTadAndLoiReports);
            this.Activities.Add(this.CancellationHandlers);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "PrintNctsTadReportWorkflow";
            this.RequestingClient = null;
            this.UserId = new Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;
        }
    }
}
